/*
 * Picks dance moves, loads and caches dance animation clips, prepares the scene around the dancer,
 * and handles the teleprompt and view-rotation controls. Loading runs as a coroutine chain:
 * transitionManager starts transitionManagerHandoff, which waits on loadOvalOfficeResources, and
 * that ends by calling launchOvalOffice to attach props and call Rest. removeOvalOfficeResources
 * clears isOvalOffice, unloads unused assets and re-enters the same handoff, so with
 * transitionIndex still 0 the clips load again. The teleprompt and rotation methods mostly set
 * targets, flags and distance values rather than moving objects, except the scroll methods, which
 * shift telepromptButtons directly.
 */
using UnityEngine;
using System.Collections;

public partial class AnimControl : MonoBehaviour
{
		/// <summary>
		/// Maps the integer from getRandomDance onto one of 34 move methods.
		/// </summary>
		public virtual void randomMove() { // Randomizer control function.
  	
  		// The flag is set before the dispatch, so it is already true while the chosen move method
  		// runs, even if no branch matches.
  		viaRandomizer = true;
  		randomInteger = getRandomDance();
	  	
	  	// Any value of 1 or below plays HipHop1, and a value above 34 matches no branch, so
	  	// nothing new starts. Each other value plays the move whose code it is.
	  	if (randomInteger <= 1)
    		HipHop1();
	  	else if (randomInteger == 2 )
    		HipHop2();
	  	else if (randomInteger == 3 )
   			HipHop3();
	   	else if (randomInteger == 4 )
    		Belly1();
    	else if (randomInteger == 5 )
    		Belly2();
    	else if (randomInteger == 6 )
    		Swing1();
    	else if (randomInteger == 7 )
    		Swing2();
    	else if (randomInteger == 8 )
    		Swing3();
    	else if (randomInteger == 9 )
    		Swing4();
    	else if (randomInteger == 10 )
    		Swing5();
    	else if (randomInteger == 11 )
    		Samba1();
    	else if (randomInteger == 12 )
    		Samba2();
    	else if (randomInteger == 13 )
    		Samba3();
    	else if (randomInteger == 14 )
    		Samba4();
    	else if (randomInteger == 15 )
    		Samba5();
    	else if (randomInteger == 16 )
    		PlayHipHopDance2();
    	else if (randomInteger == 17 )
    		PlaySlideHipHopDance2();
    	else if (randomInteger == 18 )
    		PlayWaveHipHopDance7();
    	else if (randomInteger == 19 )
    		PlayHipHopDancing56();
    	else if (randomInteger == 20 )
    		PlayHouseDancing9();
    	else if (randomInteger == 21 )
    		Misc1();
    	else if (randomInteger == 22 )
    		Misc2();
    	else if (randomInteger == 23 )
    		Misc3();
    	else if (randomInteger == 24 )
    		Misc4();
    	else if (randomInteger == 25 )
    		Misc5();
    	else if (randomInteger == 26 )
    		Misc6();
    	else if (randomInteger == 27 )
    		Misc7();
    	else if (randomInteger == 28 )
    		Samba6();
    	else if (randomInteger == 29 )
    		Misc8();
    	else if (randomInteger == 30 )
    		PlayHipHopDancing72();
    	else if (randomInteger == 31 )
    		PlayHouseDancing15();
    	else if (randomInteger == 32 )
    		Belly3();
    	else if (randomInteger == 33 )
    		Belly4();
    	else if (randomInteger == 34 )
    		PlayHeadspinStart4();    	    	
   	}

		/// <summary>
		/// Reads the current screen size and stores scale factors against a 480 by 320 reference
		/// layout.
		/// </summary>
		public virtual void getScreenRes() {
		
			screenWidth = Screen.width;
    	screenHeight = Screen.height;
			
			// Each factor is the reference size divided by the live size, so the factor shrinks as
			// the screen grows past the reference.
			resolutionFactorWidth = 480 / screenWidth;
			resolutionFactorHeight = 320 / screenHeight;
    	// Averages the width and height ratios, recomputed here from the reference sizes rather
    	// than from the two fields just set.
    	resolutionFactorAverage = ((480 / screenWidth + 320 / screenHeight) / 2);

		}
		
		/// <summary>
		/// Only transitionIndex 0 starts anything; any other value makes this call do nothing.
		/// </summary>
		public virtual void transitionManager () {

  		if (transitionIndex == 0)
    		StartCoroutine (transitionManagerHandoff());
		}

		/// <summary>
		/// Checks transitionIndex again when the coroutine runs, then waits until loading and
		/// launch have finished.
		/// </summary>
		public virtual IEnumerator transitionManagerHandoff () {

  		if (transitionIndex == 0)
			  yield return StartCoroutine (loadOvalOfficeResources ());
		}

	  /// <summary>
	  /// Registers the extra dance clips, caches their states in fields, then launches the scene.
	  /// The AddClip calls must come before the anim[...] lookups, because a state is only found
	  /// once a clip of that name is on the component.
	  /// </summary>
	  public virtual IEnumerator loadOvalOfficeResources() {
	  
	  	// Every object tagged launchLogo at this moment is destroyed; objects tagged later are not
	  	// affected.
	  	GameObject[] launchLogos = GameObject.FindGameObjectsWithTag("launchLogo");
      for (int i = 0; i < launchLogos.Length; i++) {
          Destroy(launchLogos[i]);
      }
      
      isOvalOffice = true;
	    
	    // These calls add only a Copy name, so the base-named state of each such clip (for example
	    // hip_hop_dancing_27) must already be on the component for its lookup below to find it.
	    animationTarget.AddClip(Resources.Load("soldierModel@hip_hop_dancing_27",typeof(AnimationClip)) as AnimationClip, "hip_hop_dancing_27Copy");
	    animationTarget.AddClip(Resources.Load("soldierModel@belly3",typeof(AnimationClip)) as AnimationClip, "belly3Copy");
	    animationTarget.AddClip(Resources.Load("soldierModel@swing_dancing_11",typeof(AnimationClip)) as AnimationClip, "swing_dancing_11Copy");
	    animationTarget.AddClip(Resources.Load("soldierModel@swing_dancing_13",typeof(AnimationClip)) as AnimationClip, "swing_dancing_13Copy");
	    animationTarget.AddClip(Resources.Load("soldierModel@samba_dancing_9",typeof(AnimationClip)) as AnimationClip, "samba_dancing_9Copy");
	    animationTarget.AddClip(Resources.Load("soldierModel@samba_dancing_10",typeof(AnimationClip)) as AnimationClip, "samba_dancing_10Copy");
	    animationTarget.AddClip(Resources.Load("soldierModel@wave_hip_hop_dance_7",typeof(AnimationClip)) as AnimationClip, "wave_hip_hop_dance_7Copy");
	    animationTarget.AddClip(Resources.Load("soldierModel@hip_hop_dancing_56",typeof(AnimationClip)) as AnimationClip, "hip_hop_dancing_56Copy");
	    animationTarget.AddClip(Resources.Load("soldierModel@house_dancing_9",typeof(AnimationClip)) as AnimationClip, "house_dancing_9Copy");
	    animationTarget.AddClip(Resources.Load("soldierModel@hip_hop_dancing_57",typeof(AnimationClip)) as AnimationClip, "hip_hop_dancing_57Copy");
	    animationTarget.AddClip(Resources.Load("soldierModel@jazz_dancing_5",typeof(AnimationClip)) as AnimationClip, "jazz_dancing_5Copy");
	    animationTarget.AddClip(Resources.Load("soldierModel@silly_dancing_9",typeof(AnimationClip)) as AnimationClip, "silly_dancing_9Copy");
	    // From here each clip is loaded twice from the same resource path, once under its plain
	    // name and once under the Copy name, giving two separate states for one clip.
	    animationTarget.AddClip(Resources.Load("soldierModelNew@dancing_12",typeof(AnimationClip)) as AnimationClip, "dancing_12");
	    animationTarget.AddClip(Resources.Load("soldierModelNew@dancing_12",typeof(AnimationClip)) as AnimationClip, "dancing_12Copy");
	    animationTarget.AddClip(Resources.Load("soldierModelNew@hip_hop_dancing_31",typeof(AnimationClip)) as AnimationClip, "hip_hop_dancing_31");
	    animationTarget.AddClip(Resources.Load("soldierModelNew@hip_hop_dancing_31",typeof(AnimationClip)) as AnimationClip, "hip_hop_dancing_31Copy");
	    animationTarget.AddClip(Resources.Load("soldierModelNew@tut_hip_hop_dance_2",typeof(AnimationClip)) as AnimationClip, "tut_hip_hop_dance_2");
	    animationTarget.AddClip(Resources.Load("soldierModelNew@tut_hip_hop_dance_2",typeof(AnimationClip)) as AnimationClip, "tut_hip_hop_dance_2Copy");
	    animationTarget.AddClip(Resources.Load("soldierModelNew@slide_hip_hop_dance_2",typeof(AnimationClip)) as AnimationClip, "slide_hip_hop_dance_2");
	    animationTarget.AddClip(Resources.Load("soldierModelNew@slide_hip_hop_dance_2",typeof(AnimationClip)) as AnimationClip, "slide_hip_hop_dance_2Copy");
	    animationTarget.AddClip(Resources.Load("soldierModelNew@random1",typeof(AnimationClip)) as AnimationClip, "random1");
	    animationTarget.AddClip(Resources.Load("soldierModelNew@random1",typeof(AnimationClip)) as AnimationClip, "random1Copy");
	    animationTarget.AddClip(Resources.Load("soldierModelNew@belly_dance_3",typeof(AnimationClip)) as AnimationClip, "belly_dance_3");
	    animationTarget.AddClip(Resources.Load("soldierModelNew@belly_dance_3",typeof(AnimationClip)) as AnimationClip, "belly_dance_3Copy");
	    animationTarget.AddClip(Resources.Load("soldierModelNew@swing_dancing_8",typeof(AnimationClip)) as AnimationClip, "swing_dancing_8");
	    animationTarget.AddClip(Resources.Load("soldierModelNew@swing_dancing_8",typeof(AnimationClip)) as AnimationClip, "swing_dancing_8Copy");
	    animationTarget.AddClip(Resources.Load("soldierModelNew@swing_dancing_10",typeof(AnimationClip)) as AnimationClip, "swing_dancing_10");
	    animationTarget.AddClip(Resources.Load("soldierModelNew@swing_dancing_10",typeof(AnimationClip)) as AnimationClip, "swing_dancing_10Copy");
	    animationTarget.AddClip(Resources.Load("soldierModelNew@swing_dancing_12",typeof(AnimationClip)) as AnimationClip, "swing_dancing_12");
	    animationTarget.AddClip(Resources.Load("soldierModelNew@swing_dancing_12",typeof(AnimationClip)) as AnimationClip, "swing_dancing_12Copy");
	    animationTarget.AddClip(Resources.Load("soldierModelNew@samba_dancing_11",typeof(AnimationClip)) as AnimationClip, "samba_dancing_11");
	    animationTarget.AddClip(Resources.Load("soldierModelNew@samba_dancing_11",typeof(AnimationClip)) as AnimationClip, "samba_dancing_11Copy");
	    animationTarget.AddClip(Resources.Load("soldierModelNew@samba_dancing_12",typeof(AnimationClip)) as AnimationClip, "samba_dancing_12");
	    animationTarget.AddClip(Resources.Load("soldierModelNew@samba_dancing_12",typeof(AnimationClip)) as AnimationClip, "samba_dancing_12Copy");
	    animationTarget.AddClip(Resources.Load("soldierModelNew@samba_dancing_16",typeof(AnimationClip)) as AnimationClip, "samba_dancing_16");
	    animationTarget.AddClip(Resources.Load("soldierModelNew@samba_dancing_16",typeof(AnimationClip)) as AnimationClip, "samba_dancing_16Copy");
	    animationTarget.AddClip(Resources.Load("soldierModelNew@samba_dancing_23",typeof(AnimationClip)) as AnimationClip, "samba_dancing_23");
	    animationTarget.AddClip(Resources.Load("soldierModelNew@samba_dancing_23",typeof(AnimationClip)) as AnimationClip, "samba_dancing_23Copy");
	    animationTarget.AddClip(Resources.Load("soldierModelNew@silly_dancing_8",typeof(AnimationClip)) as AnimationClip, "silly_dancing_8");
	    animationTarget.AddClip(Resources.Load("soldierModelNew@silly_dancing_8",typeof(AnimationClip)) as AnimationClip, "silly_dancing_8Copy");
	    animationTarget.AddClip(Resources.Load("soldierModelNew@hip_hop_dancing_58",typeof(AnimationClip)) as AnimationClip, "hip_hop_dancing_58");
	    animationTarget.AddClip(Resources.Load("soldierModelNew@hip_hop_dancing_58",typeof(AnimationClip)) as AnimationClip, "hip_hop_dancing_58Copy");
	    animationTarget.AddClip(Resources.Load("soldierModelNew@macarena_dance_1",typeof(AnimationClip)) as AnimationClip, "macarena_dance_1");
	    animationTarget.AddClip(Resources.Load("soldierModelNew@macarena_dance_1",typeof(AnimationClip)) as AnimationClip, "macarena_dance_1Copy");
	    animationTarget.AddClip(Resources.Load("soldierModelNew@shopping_cart_dance_4",typeof(AnimationClip)) as AnimationClip, "shopping_cart_dance_4");
	    animationTarget.AddClip(Resources.Load("soldierModelNew@shopping_cart_dance_4",typeof(AnimationClip)) as AnimationClip, "shopping_cart_dance_4Copy");
	    animationTarget.AddClip(Resources.Load("soldierModelNew@hip_hop_dancing_72",typeof(AnimationClip)) as AnimationClip, "hip_hop_dancing_72");
	    animationTarget.AddClip(Resources.Load("soldierModelNew@hip_hop_dancing_72",typeof(AnimationClip)) as AnimationClip, "hip_hop_dancing_72Copy");
	    animationTarget.AddClip(Resources.Load("soldierModelNew@house_dancing_15",typeof(AnimationClip)) as AnimationClip, "house_dancing_15");
	    animationTarget.AddClip(Resources.Load("soldierModelNew@house_dancing_15",typeof(AnimationClip)) as AnimationClip, "house_dancing_15Copy");
	    animationTarget.AddClip(Resources.Load("soldierModelNew@arms_hip_hop_dance_6",typeof(AnimationClip)) as AnimationClip, "arms_hip_hop_dance_6");
	    animationTarget.AddClip(Resources.Load("soldierModelNew@arms_hip_hop_dance_6",typeof(AnimationClip)) as AnimationClip, "arms_hip_hop_dance_6Copy");
	    animationTarget.AddClip(Resources.Load("soldierModelNew@snake_hip_hop_dance_8",typeof(AnimationClip)) as AnimationClip, "snake_hip_hop_dance_8");
	    animationTarget.AddClip(Resources.Load("soldierModelNew@snake_hip_hop_dance_8",typeof(AnimationClip)) as AnimationClip, "snake_hip_hop_dance_8Copy");
	    animationTarget.AddClip(Resources.Load("soldierModelNew@headspin_start_4",typeof(AnimationClip)) as AnimationClip, "headspin_start_4");
	    animationTarget.AddClip(Resources.Load("soldierModelNew@headspin_start_4",typeof(AnimationClip)) as AnimationClip, "headspin_start_4Copy");
	    
	    // The component is taken from animationTarget itself, the same object the clips were just
	    // added to, so the cached states all belong to it.
	    anim = animationTarget.GetComponent(typeof(Animation)) as Animation;		// Load the animation.
	
	    // moonwalk_1 is not added by this method, so it has to be on the component already;
	    // ClampForever holds the last frame once the clip ends.
	    walkState = anim["moonwalk_1"];															// Store the clips as states in variables for inspector control.
	    walkState.wrapMode = WrapMode.ClampForever;
	    
	    // Each dance gets a plain and a Copy state field; the lookups here read clips added above
	    // or already on the component.
	    hip_hop_dancing_27State = anim["hip_hop_dancing_27"];
	    hip_hop_dancing_27CopyState = anim["hip_hop_dancing_27Copy"];
	    belly3State = anim["belly3"];
	    belly3CopyState = anim["belly3Copy"];
	    swing_dancing_11State = anim["swing_dancing_11"];
	    swing_dancing_11CopyState = anim["swing_dancing_11Copy"];
	    swing_dancing_13State = anim["swing_dancing_13"];
	    swing_dancing_13CopyState = anim["swing_dancing_13Copy"];
	    samba_dancing_9State = anim["samba_dancing_9"];
	    samba_dancing_9CopyState = anim["samba_dancing_9Copy"];
	    samba_dancing_10State = anim["samba_dancing_10"];
	    samba_dancing_10CopyState = anim["samba_dancing_10Copy"];
	    wave_hip_hop_dance_7State = anim["wave_hip_hop_dance_7"];
	    wave_hip_hop_dance_7CopyState = anim["wave_hip_hop_dance_7Copy"];
	    hip_hop_dancing_56State = anim["hip_hop_dancing_56"];
	    hip_hop_dancing_56CopyState = anim["hip_hop_dancing_56Copy"];
	    house_dancing_9State = anim["house_dancing_9"];
	    house_dancing_9CopyState = anim["house_dancing_9Copy"];
	    hip_hop_dancing_57State = anim["hip_hop_dancing_57"];
	    hip_hop_dancing_57CopyState = anim["hip_hop_dancing_57Copy"];
	    jazz_dancing_5State = anim["jazz_dancing_5"];
	    jazz_dancing_5CopyState = anim["jazz_dancing_5Copy"];
	    silly_dancing_9State = anim["silly_dancing_9"];
	    silly_dancing_9CopyState = anim["silly_dancing_9Copy"];
	    dancing_12State = anim["dancing_12"];
	    dancing_12CopyState = anim["dancing_12Copy"];
	    hip_hop_dancing_31State = anim["hip_hop_dancing_31"];
	    hip_hop_dancing_31CopyState = anim["hip_hop_dancing_31Copy"];
	    tut_hip_hop_dance_2State = anim["tut_hip_hop_dance_2"];
	    tut_hip_hop_dance_2CopyState = anim["tut_hip_hop_dance_2Copy"];
	    slide_hip_hop_dance_2State = anim["slide_hip_hop_dance_2"];
	    slide_hip_hop_dance_2CopyState = anim["slide_hip_hop_dance_2Copy"];
	    random1State = anim["random1"];
	    random1CopyState = anim["random1Copy"];
	    belly_dance_3State = anim["belly_dance_3"];
	    belly_dance_3CopyState = anim["belly_dance_3Copy"];
	    swing_dancing_8State = anim["swing_dancing_8"];
	    swing_dancing_8CopyState = anim["swing_dancing_8Copy"];
	    swing_dancing_10State = anim["swing_dancing_10"];
	    swing_dancing_10CopyState = anim["swing_dancing_10Copy"];
	    swing_dancing_12State = anim["swing_dancing_12"];
	    swing_dancing_12CopyState = anim["swing_dancing_12Copy"];
	    samba_dancing_11State = anim["samba_dancing_11"];
	    samba_dancing_11CopyState = anim["samba_dancing_11Copy"];
	    samba_dancing_12State = anim["samba_dancing_12"];
	    samba_dancing_12CopyState = anim["samba_dancing_12Copy"];
	    samba_dancing_16State = anim["samba_dancing_16"];
	    samba_dancing_16CopyState = anim["samba_dancing_16Copy"];
	    samba_dancing_23State = anim["samba_dancing_23"];
	    samba_dancing_23CopyState = anim["samba_dancing_23Copy"];
	    silly_dancing_8State = anim["silly_dancing_8"];
	    silly_dancing_8CopyState = anim["silly_dancing_8Copy"];
	    hip_hop_dancing_58State = anim["hip_hop_dancing_58"];
	    hip_hop_dancing_58CopyState = anim["hip_hop_dancing_58Copy"];
	    macarena_dance_1State = anim["macarena_dance_1"];
	    macarena_dance_1CopyState = anim["macarena_dance_1Copy"];
	    shopping_cart_dance_4State = anim["shopping_cart_dance_4"];
	    shopping_cart_dance_4CopyState = anim["shopping_cart_dance_4Copy"];
	    hip_hop_dancing_72State = anim["hip_hop_dancing_72"];
	    hip_hop_dancing_72CopyState = anim["hip_hop_dancing_72Copy"];
	    house_dancing_15State = anim["house_dancing_15"];
	    house_dancing_15CopyState = anim["house_dancing_15Copy"];
	    arms_hip_hop_dance_6State = anim["arms_hip_hop_dance_6"];
	    arms_hip_hop_dance_6CopyState = anim["arms_hip_hop_dance_6Copy"];
	    snake_hip_hop_dance_8State = anim["snake_hip_hop_dance_8"];
	    snake_hip_hop_dance_8CopyState = anim["snake_hip_hop_dance_8Copy"];
	    headspin_start_4State = anim["headspin_start_4"];
	    headspin_start_4CopyState = anim["headspin_start_4Copy"];
		  
		  // Called only after every state field is assigned, so setup and the Rest call inside it
		  // see the cached states.
		  launchOvalOffice();
			// Yielding after the synchronous work gives callers waiting on this coroutine one
			// frame before they resume.
			yield return null;

		} 


		/// <summary>
		/// Clears isOvalOffice and asks Unity to unload assets that are no longer referenced before
		/// restarting the handoff.
		/// </summary>
		public virtual IEnumerator removeOvalOfficeResources() {
		
      isOvalOffice = false;
      	       
     	// UnloadUnusedAssets frees only assets nothing references, so clips still held on the
     	// Animation component or by the state fields stay loaded.
     	Resources.UnloadUnusedAssets();
     	
     	// Starts the load chain again; it only reloads if transitionIndex is still 0 when the
     	// handoff runs.
     	StartCoroutine(transitionManagerHandoff());

			yield return null;
		
	  } 

    /// <summary>
    /// Attaches the mouth to the dancer's head, turns on the camera object, optionally adds the
    /// hat, then puts the dancer into the Rest pose.
    /// </summary>
    public virtual void launchOvalOffice() {
    
    	// After reparenting, the local position and angles below are relative to the head, so the
    	// mouth follows head movement.
    	mouthTransform.parent = dancerHeadTransform;
      mouthTransform.localPosition = new Vector3(0,3.6f,1.0f);
      mouthTransform.localEulerAngles = new Vector3(90,0,0);
    	// SetActiveRecursively activates the camera object and all of its children.
    	mainCameraObject.SetActiveRecursively(true);

			if (isChristmas) {
			
				// The hat is spawned at a world position offset from the head, but the local pose
				// set after parenting is what fixes its final place on the head.
				santaHat = (GameObject)Instantiate(Resources.Load("santaHat"), new Vector3(dancerHeadTransform.position.x-0.6f, dancerHeadTransform.position.y+7, dancerHeadTransform.position.z+2.35f), Quaternion.Euler(dancerHeadTransform.eulerAngles.x-25, dancerHeadTransform.eulerAngles.y, dancerHeadTransform.eulerAngles.z));
				
				santaHat.transform.parent = dancerHeadTransform;
				
				santaHat.transform.localPosition = new Vector3(0.1818F, 7.014F, -2.38F);
				santaHat.transform.localEulerAngles = new Vector3(-25F,0.71F, -0.2F);
				
				// The child path must exist in the santaHat prefab; the joint object is kept for
				// later use by bumpingHat.
				santaHatJointTransform = santaHat.transform.Find("Joint/Joint.1");
				santaHatJoint = santaHatJointTransform.gameObject;
				
				// bumpingHat first runs 0.1 seconds after launch and then every 30 seconds;
				// repeated launches start another repeating call each time.
				InvokeRepeating("bumpingHat", 0.1f, 30);
				
			}

      // Rest runs in both cases, after the hat is set up if it was made.
      Rest();
    }

    /// <summary>
    /// Moves the button strip 30 units left only while x is at least -60, so from 0 the steps go
    /// -30, -60, -90 and then stop.
    /// </summary>
    public virtual void scrollLeft() {
  	
    	if (telepromptButtons.localPosition.x >= -60) {
      	Vector3 newPosition = telepromptButtons.localPosition;
      	newPosition.x = telepromptButtons.localPosition.x-30;
      	telepromptButtons.localPosition = newPosition;
    	}
    }
    
    /// <summary>
    /// Mirror of scrollLeft: from 0 the steps go 30, 60, 90 and then stop, keeping x within -90 to
    /// 90 when it starts on a multiple of 30.
    /// </summary>
    public virtual void scrollRight() {
    	if (telepromptButtons.localPosition.x <= 60) {
      	Vector3 newPosition = telepromptButtons.localPosition;
      	newPosition.x = telepromptButtons.localPosition.x+30;
      	telepromptButtons.localPosition = newPosition;
      }
    }
    
    /// <summary>
    /// The step grows with framerateModeIndex: 1, 1.5 or 2 units per call for modes 0, 1 and 2.
    /// </summary>
    public virtual void rotateLeft() {
  		if (framerateModeIndex == 0)
    		rotationTarget = rotationTarget + 1;
  		else if (framerateModeIndex == 1)
    		rotationTarget = rotationTarget + 1.5f;
  		else if (framerateModeIndex == 2)
    		rotationTarget = rotationTarget + 2;
    	
  		// Both flags are set even when framerateModeIndex is outside 0 to 2 and rotationTarget did
  		// not change.
  		rotatedYet = true;
  		didActualRotate = true;
  		
    }
    
    /// <summary>
    /// Same steps as rotateLeft in the other direction: 1, 1.5 or 2 units subtracted for modes 0, 1
    /// and 2.
    /// </summary>
    public virtual void rotateRight() {
  		if (framerateModeIndex == 0)
    		rotationTarget = rotationTarget - 1;
  		else if (framerateModeIndex == 1)
    		rotationTarget = rotationTarget - 1.5f;
  		else if (framerateModeIndex == 2)
    		rotationTarget = rotationTarget - 2;
    	
  		rotatedYet = true;
  		didActualRotate = true;
  		
    }
    
    /// <summary>
    /// Sets the rotation target back to zero without touching rotatedYet or didActualRotate.
    /// </summary>
    public virtual void centerRotation() {
  		rotationTarget = 0;

  		resetViewYet = true;
    }

    /// <summary>
    /// Each call flips between shown and hidden and sets a matching target height: 0 when shown,
    /// -30 when hidden.
    /// </summary>
    public virtual void toggleTeleprompt() {
      telepromptOut = !telepromptOut;

      if (telepromptOut) {
      
        // Only the y value changes; x and z are copied from the current local position, so the
        // teleprompt moves vertically.
        telepromptOutTargetPos = new Vector3(telepromptTransform.localPosition.x, 0, telepromptTransform.localPosition.z);
        
        // The sound for the new direction starts and the other one is stopped, so the two never
        // overlap after a quick re-toggle.
        telepromptOutAudio.audio.Play();
        telepromptHideAudio.audio.Stop();
        
      }
      
      else {
      
        telepromptOutTargetPos = new Vector3(telepromptTransform.localPosition.x, -30, telepromptTransform.localPosition.z);
         
				telepromptHideAudio.audio.Play();
				telepromptOutAudio.audio.Stop();          
      }
      
      // Set to 100 on every toggle, in both directions.
      telepromptDistance = 100;
      
      // Latches to true on the first toggle and stays true afterwards.
      if (!telepromptOpenedYet)
      	telepromptOpenedYet = true;
      
    }
    
    /// <summary>
    /// Snaps the button strip's x target to the nearest multiple of 30, keeping y and z. For x =
    /// -47, -47/30 is about -1.57, which rounds to -2, giving -60. Mathf.Round sends halves to the
    /// even integer, so x = 45 gives 60 but x = 15 gives 0.
    /// </summary>
    public virtual void centerTelepromptMenu() {
      
      menuCenteringTarget.x = 30 * Mathf.Round(telepromptButtons.localPosition.x/30);
      menuCenteringTarget.y = telepromptButtons.localPosition.y;
      menuCenteringTarget.z = telepromptButtons.localPosition.z;
      
      // Like telepromptDistance, this distance is set to 100 whenever centering is requested, and
      // the centering flag is switched on.
      menuCenteringDistance = 100;
      centeringMenuEnabled = true;
    }

}
