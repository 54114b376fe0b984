using UnityEngine;
using System.Collections;

public partial class AnimControl : MonoBehaviour
{
	/// <summary>
	/// Runs once when the main scene starts. Logos are cleared first, then clips are registered,
	/// states are looked up, and only after that is launchOvalOffice called, so it can rely on
	/// every state field being set.
	/// </summary>
	IEnumerator Start(){
		
			// The launch logo was kept alive across the scene load by DontDestroyOnLoad, so it has
			// to be removed here by its launchLogo tag. If nothing carries the tag, the array is
			// empty and the loop does nothing.
			GameObject[] buttonsArray = GameObject.FindGameObjectsWithTag("launchLogo");
 			foreach(GameObject destroyLogosVar in buttonsArray){
 				
 				Destroy(destroyLogosVar);
 			}
			
			isOvalOffice = true;
			
			
			// The first twelve clips are added only under their Copy names. Their base names such
			// as hip_hop_dancing_27 must already exist on the Animation component, or the lookups
			// below return null.
			animationTarget.AddClip((AnimationClip)Resources.Load("soldierModel@hip_hop_dancing_27", typeof(AnimationClip)), "hip_hop_dancing_27Copy");
			animationTarget.AddClip((AnimationClip)Resources.Load("soldierModel@belly3", typeof(AnimationClip)), "belly3Copy");
			animationTarget.AddClip((AnimationClip)Resources.Load("soldierModel@swing_dancing_11", typeof(AnimationClip)), "swing_dancing_11Copy");
			animationTarget.AddClip((AnimationClip)Resources.Load("soldierModel@swing_dancing_13", typeof(AnimationClip)), "swing_dancing_13Copy");
			animationTarget.AddClip((AnimationClip)Resources.Load("soldierModel@samba_dancing_9", typeof(AnimationClip)), "samba_dancing_9Copy");
			animationTarget.AddClip((AnimationClip)Resources.Load("soldierModel@samba_dancing_10", typeof(AnimationClip)), "samba_dancing_10Copy");
			animationTarget.AddClip((AnimationClip)Resources.Load("soldierModel@wave_hip_hop_dance_7", typeof(AnimationClip)), "wave_hip_hop_dance_7Copy");
			animationTarget.AddClip((AnimationClip)Resources.Load("soldierModel@hip_hop_dancing_56", typeof(AnimationClip)), "hip_hop_dancing_56Copy");
			animationTarget.AddClip((AnimationClip)Resources.Load("soldierModel@house_dancing_9", typeof(AnimationClip)), "house_dancing_9Copy");
			animationTarget.AddClip((AnimationClip)Resources.Load("soldierModel@hip_hop_dancing_57", typeof(AnimationClip)), "hip_hop_dancing_57Copy");
			animationTarget.AddClip((AnimationClip)Resources.Load("soldierModel@jazz_dancing_5", typeof(AnimationClip)), "jazz_dancing_5Copy");
			animationTarget.AddClip((AnimationClip)Resources.Load("soldierModel@silly_dancing_9", typeof(AnimationClip)), "silly_dancing_9Copy");
			// From here on, each soldierModelNew clip is added twice, under a base name and a Copy
			// name. This gives two separate AnimationStates over the same clip, each with its own
			// time and weight.
			animationTarget.AddClip((AnimationClip)Resources.Load("soldierModelNew@dancing_12", typeof(AnimationClip)), "dancing_12");
			animationTarget.AddClip((AnimationClip)Resources.Load("soldierModelNew@dancing_12", typeof(AnimationClip)), "dancing_12Copy");
			animationTarget.AddClip((AnimationClip)Resources.Load("soldierModelNew@hip_hop_dancing_31", typeof(AnimationClip)), "hip_hop_dancing_31");
			animationTarget.AddClip((AnimationClip)Resources.Load("soldierModelNew@hip_hop_dancing_31", typeof(AnimationClip)), "hip_hop_dancing_31Copy");
			animationTarget.AddClip((AnimationClip)Resources.Load("soldierModelNew@tut_hip_hop_dance_2", typeof(AnimationClip)), "tut_hip_hop_dance_2");
			animationTarget.AddClip((AnimationClip)Resources.Load("soldierModelNew@tut_hip_hop_dance_2", typeof(AnimationClip)), "tut_hip_hop_dance_2Copy");
			animationTarget.AddClip((AnimationClip)Resources.Load("soldierModelNew@slide_hip_hop_dance_2", typeof(AnimationClip)), "slide_hip_hop_dance_2");
			animationTarget.AddClip((AnimationClip)Resources.Load("soldierModelNew@slide_hip_hop_dance_2", typeof(AnimationClip)), "slide_hip_hop_dance_2Copy");
			animationTarget.AddClip((AnimationClip)Resources.Load("soldierModelNew@random1", typeof(AnimationClip)), "random1");
			animationTarget.AddClip((AnimationClip)Resources.Load("soldierModelNew@random1", typeof(AnimationClip)), "random1Copy");
			animationTarget.AddClip((AnimationClip)Resources.Load("soldierModelNew@belly_dance_3", typeof(AnimationClip)), "belly_dance_3");
			animationTarget.AddClip((AnimationClip)Resources.Load("soldierModelNew@belly_dance_3", typeof(AnimationClip)), "belly_dance_3Copy");
			animationTarget.AddClip((AnimationClip)Resources.Load("soldierModelNew@swing_dancing_8", typeof(AnimationClip)), "swing_dancing_8");
			animationTarget.AddClip((AnimationClip)Resources.Load("soldierModelNew@swing_dancing_8", typeof(AnimationClip)), "swing_dancing_8Copy");
			animationTarget.AddClip((AnimationClip)Resources.Load("soldierModelNew@swing_dancing_10", typeof(AnimationClip)), "swing_dancing_10");
			animationTarget.AddClip((AnimationClip)Resources.Load("soldierModelNew@swing_dancing_10", typeof(AnimationClip)), "swing_dancing_10Copy");
			animationTarget.AddClip((AnimationClip)Resources.Load("soldierModelNew@swing_dancing_12", typeof(AnimationClip)), "swing_dancing_12");
			animationTarget.AddClip((AnimationClip)Resources.Load("soldierModelNew@swing_dancing_12", typeof(AnimationClip)), "swing_dancing_12Copy");
			animationTarget.AddClip((AnimationClip)Resources.Load("soldierModelNew@samba_dancing_11", typeof(AnimationClip)), "samba_dancing_11");
			animationTarget.AddClip((AnimationClip)Resources.Load("soldierModelNew@samba_dancing_11", typeof(AnimationClip)), "samba_dancing_11Copy");
			animationTarget.AddClip((AnimationClip)Resources.Load("soldierModelNew@samba_dancing_12", typeof(AnimationClip)), "samba_dancing_12");
			animationTarget.AddClip((AnimationClip)Resources.Load("soldierModelNew@samba_dancing_12", typeof(AnimationClip)), "samba_dancing_12Copy");
			animationTarget.AddClip((AnimationClip)Resources.Load("soldierModelNew@samba_dancing_16", typeof(AnimationClip)), "samba_dancing_16");
			animationTarget.AddClip((AnimationClip)Resources.Load("soldierModelNew@samba_dancing_16", typeof(AnimationClip)), "samba_dancing_16Copy");
			animationTarget.AddClip((AnimationClip)Resources.Load("soldierModelNew@samba_dancing_23", typeof(AnimationClip)), "samba_dancing_23");
			animationTarget.AddClip((AnimationClip)Resources.Load("soldierModelNew@samba_dancing_23", typeof(AnimationClip)), "samba_dancing_23Copy");
			animationTarget.AddClip((AnimationClip)Resources.Load("soldierModelNew@silly_dancing_8", typeof(AnimationClip)), "silly_dancing_8");
			animationTarget.AddClip((AnimationClip)Resources.Load("soldierModelNew@silly_dancing_8", typeof(AnimationClip)), "silly_dancing_8Copy");
			animationTarget.AddClip((AnimationClip)Resources.Load("soldierModelNew@hip_hop_dancing_58", typeof(AnimationClip)), "hip_hop_dancing_58");
			animationTarget.AddClip((AnimationClip)Resources.Load("soldierModelNew@hip_hop_dancing_58", typeof(AnimationClip)), "hip_hop_dancing_58Copy");
			animationTarget.AddClip((AnimationClip)Resources.Load("soldierModelNew@macarena_dance_1", typeof(AnimationClip)), "macarena_dance_1");
			animationTarget.AddClip((AnimationClip)Resources.Load("soldierModelNew@macarena_dance_1", typeof(AnimationClip)), "macarena_dance_1Copy");
			animationTarget.AddClip((AnimationClip)Resources.Load("soldierModelNew@shopping_cart_dance_4", typeof(AnimationClip)), "shopping_cart_dance_4");
			animationTarget.AddClip((AnimationClip)Resources.Load("soldierModelNew@shopping_cart_dance_4", typeof(AnimationClip)), "shopping_cart_dance_4Copy");
			animationTarget.AddClip((AnimationClip)Resources.Load("soldierModelNew@hip_hop_dancing_72", typeof(AnimationClip)), "hip_hop_dancing_72");
			animationTarget.AddClip((AnimationClip)Resources.Load("soldierModelNew@hip_hop_dancing_72", typeof(AnimationClip)), "hip_hop_dancing_72Copy");
			animationTarget.AddClip((AnimationClip)Resources.Load("soldierModelNew@house_dancing_15", typeof(AnimationClip)), "house_dancing_15");
			animationTarget.AddClip((AnimationClip)Resources.Load("soldierModelNew@house_dancing_15", typeof(AnimationClip)), "house_dancing_15Copy");
			animationTarget.AddClip((AnimationClip)Resources.Load("soldierModelNew@arms_hip_hop_dance_6", typeof(AnimationClip)), "arms_hip_hop_dance_6");
			animationTarget.AddClip((AnimationClip)Resources.Load("soldierModelNew@arms_hip_hop_dance_6", typeof(AnimationClip)), "arms_hip_hop_dance_6Copy");
			animationTarget.AddClip((AnimationClip)Resources.Load("soldierModelNew@snake_hip_hop_dance_8", typeof(AnimationClip)), "snake_hip_hop_dance_8");
			animationTarget.AddClip((AnimationClip)Resources.Load("soldierModelNew@snake_hip_hop_dance_8", typeof(AnimationClip)), "snake_hip_hop_dance_8Copy");
			animationTarget.AddClip((AnimationClip)Resources.Load("soldierModelNew@headspin_start_4", typeof(AnimationClip)), "headspin_start_4");
			animationTarget.AddClip((AnimationClip)Resources.Load("soldierModelNew@headspin_start_4", typeof(AnimationClip)), "headspin_start_4Copy");
			// The state lookups must come after every AddClip call. A name that was never added
			// gives a null state, and using it fails later rather than here.
			anim = animationTarget.GetComponent(typeof(Animation)) as Animation;
			// moonwalk_1 is never added above, so it must already be on the component.
			walkState = anim["moonwalk_1"];
			// ClampForever holds the last frame once the walk ends, instead of stopping or
			// looping.
			walkState.wrapMode = WrapMode.ClampForever;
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
			
			// Called only after every state field is filled, so it can rely on all of them.
			launchOvalOffice();
			yield return null;
			
			
	}
	
	IEnumerator transitionOut(){
		
		// The flag is cleared before unloading, so code checking isOvalOffice stops treating this
		// scene as active.
		isOvalOffice = false;
		// UnloadUnusedAssets frees only assets nothing references anymore. Clips still attached to
		// the Animation component stay loaded.
		Resources.UnloadUnusedAssets();
		StartCoroutine(transitionManagerHandoff());
		yield return null;
	}
	
}
