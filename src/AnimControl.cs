using UnityEngine;
using System.Collections;

[System.Serializable]
public partial class AnimControl : MonoBehaviour
{
	public bool isMouseInput = false;
	public bool isChristmas;
	public float Bpm = 97;
	public float BpmLast = 97;
	public Animation animationTarget;
	public Animation anim;
	public AnimationState walkState;
	public AnimationState walkBlendState;
	public bool playedOnce = false;
	public float countQueues = 0;
	public Transform hipsTransform;
	public float smoothTime = 0.1f;
	private Vector3 velocity;
	public float timer2 = 0;
	public float intervalTime2 = 0.15f;
	public bool newMusic;
	public GameObject musicTrack2Object;
	public GameObject musicTrack4Object;
	public bool walkCycleOn = false;
	public float walkCycleTimer = 0;
	public bool badPosition = false;
	public bool runStandBy = false;
	public bool badClipZone = false;
	public float danceMove = 0;
	public float standByTimer = 0;
	public bool moonwalkCalled = false;
	public float distanceFromCenter = 0;
	public float tapTimer = 0;
	public float tapCounts = 0;
	public bool tapTimerTapped = false;
	public bool anim1Select = true;
	public bool anim2Select = true;
	public bool anim3Select = true;
	public bool anim4Select = true;
	public bool anim5Select = true;
	public bool anim6Select = true;
	public bool anim7Select = true;
	public bool anim8Select = true;
	public bool anim9Select = true;
	public bool anim10Select = true;
	public bool anim11Select = true;
	public bool anim12Select = true;
	public bool anim13Select = true;
	public bool anim14Select = true;
	public bool anim15Select = true;
	public bool anim16Select = true;
	public bool anim17Select = true;
	public bool anim18Select = true;
	public bool anim19Select = true;
	public bool anim20Select = true;
	public bool anim21Select = true;
	public bool anim22Select = true;
	public bool anim23Select = true;
	public bool anim24Select = true;
	public bool anim25Select = true;
	public bool anim26Select = true;
	public bool anim27Select = true;
	public bool anim28Select = true;
	public bool anim29Select = true;
	public bool anim30Select = true;
	public bool anim31Select = true;
	public bool anim32Select = true;
	public bool anim33Select = true;
	public bool anim34Select = true;
	public bool randomize = false;
	public bool randomizeInterval = true;
	public bool viaRandomizer = true;
	public int randomInteger = 0;
	public GameObject mainCameraObject;
	public Transform mainCameraTransform;
	public GameObject mainCamStuffObject;
	public GameObject guiCamera;
	public Camera guiCameraAccess;
	public bool cameraSwitch = true;
	public GameObject menuButtonsObject;
	public bool isFirstOpen = true;
	public bool isResting = false;
	public bool runLerp = false;
	public bool lerpDirection = false;
	public float lerpSmooth = 5;
	public bool startNoMusic = false;
	public bool musicOff = false;
	
	public float trackNumber = 0;
	
	public GameObject creditButtonObject;
	public GameObject creditsObject;
	public GameObject titleBetterRes;
	public bool isCredits = false;
	
	public bool isLite;
	public SkinnedMeshRenderer obamaSkin;
	public SkinnedMeshRenderer soldierSkin;
	
	public GameObject shadow;
	public bool shadowEnabled;
	public Transform shadowTransform;
	public Transform rightFootTransform;
	public Transform leftFootTransform;
	public Vector3 shadowAveragingPosition;
	
	public bool lookAtMe = false;
	public Transform dancerNeckTransform;
	public Transform dancerNeck1Transform;
	public Transform dancerHeadTransform;
	public Transform lookAtMeTransform;
	
	public float resolutionFactorWidth;
	public float resolutionFactorHeight;
	public float resolutionFactorAverage;
	public float screenAverage;
	public float telepromptFactor;
	
	public float screenWidth;
	public float screenHeight;
	
	public GameObject telepromptCam;
	
	public int transitionIndex = 0;
	public bool isOvalOffice;
	public float smoothTimeCamera = .5f;
	public float targetX;
	public float targetZ;
	public Transform cameraPivotTransform;
	private Vector3 velocityCamera;
	public Transform telepromptButtons;
	public float rotationTarget;
	public float smoothRotateTime = 0.3f;
	private float rotationVelocity;
	public bool rotating = false;
	public bool couldBeSwipe = false;
	public float minSwipeDist = 35;
	public bool isOptions = false;
	public Vector2 startPos;
	public float swipeDist;
	public Vector2 swipeVector;
	public bool telepromptOut = false;
	public Transform telepromptTransform;
	public float telepromptDistance;
	private Vector3 telepromptVelocity;
	public float telepromptSmoothTime = 0.15f;
	public Vector3 telepromptOutTargetPos;
	public GameObject telepromptOutAudio;
	public GameObject telepromptHideAudio;
	public bool checkForTap = false;
	public float checkForTapTimer = 0;
	public float telepromptStartPos;
	public bool centeringMenuEnabled = false;
	public float menuCenteringDistance = 0;
	public Vector3 menuCenteringTarget;
	private Vector3 telepromptMenuVelocity;
	public float telepromptMenuSmoothTime = .05f;
	
	public Transform mouthTransform;
	
	public AnimationState hip_hop_dancing_27State;
	public AnimationState hip_hop_dancing_27CopyState;
	public AnimationState belly3State;
	public AnimationState belly3CopyState;
	public AnimationState swing_dancing_11State;
	public AnimationState swing_dancing_11CopyState;
	public AnimationState swing_dancing_13State;
	public AnimationState swing_dancing_13CopyState;
	public AnimationState samba_dancing_9State;
	public AnimationState samba_dancing_9CopyState;
	public AnimationState samba_dancing_10State;
	public AnimationState samba_dancing_10CopyState;
	public AnimationState wave_hip_hop_dance_7State;
	public AnimationState wave_hip_hop_dance_7CopyState;
	public AnimationState hip_hop_dancing_56State;
	public AnimationState hip_hop_dancing_56CopyState;
	public AnimationState house_dancing_9State;
	public AnimationState house_dancing_9CopyState;
	public AnimationState hip_hop_dancing_57State;
	public AnimationState hip_hop_dancing_57CopyState;
	public AnimationState jazz_dancing_5State;
	public AnimationState jazz_dancing_5CopyState;
	public AnimationState silly_dancing_9State;
	public AnimationState silly_dancing_9CopyState;
	public AnimationState dancing_12State;
	public AnimationState dancing_12CopyState;
	public AnimationState hip_hop_dancing_31State;
	public AnimationState hip_hop_dancing_31CopyState;
	public AnimationState tut_hip_hop_dance_2State;
	public AnimationState tut_hip_hop_dance_2CopyState;
	public AnimationState slide_hip_hop_dance_2State;
	public AnimationState slide_hip_hop_dance_2CopyState;
	public AnimationState random1State;
	public AnimationState random1CopyState;
	public AnimationState belly_dance_3State;
	public AnimationState belly_dance_3CopyState;
	public AnimationState swing_dancing_8State;
	public AnimationState swing_dancing_8CopyState;
	public AnimationState swing_dancing_10State;
	public AnimationState swing_dancing_10CopyState;
	public AnimationState swing_dancing_12State;
	public AnimationState swing_dancing_12CopyState;
	public AnimationState samba_dancing_11State;
	public AnimationState samba_dancing_11CopyState;
	public AnimationState samba_dancing_12State;
	public AnimationState samba_dancing_12CopyState;
	public AnimationState samba_dancing_16State;
	public AnimationState samba_dancing_16CopyState;
	public AnimationState samba_dancing_23State;
	public AnimationState samba_dancing_23CopyState;
	public AnimationState silly_dancing_8State;
	public AnimationState silly_dancing_8CopyState;
	public AnimationState hip_hop_dancing_58State;
	public AnimationState hip_hop_dancing_58CopyState;
	public AnimationState macarena_dance_1State;
	public AnimationState macarena_dance_1CopyState;
	public AnimationState shopping_cart_dance_4State;
	public AnimationState shopping_cart_dance_4CopyState;
	public AnimationState hip_hop_dancing_72State;
	public AnimationState hip_hop_dancing_72CopyState;
	public AnimationState house_dancing_15State;
	public AnimationState house_dancing_15CopyState;
	public AnimationState arms_hip_hop_dance_6State;
	public AnimationState arms_hip_hop_dance_6CopyState;
	public AnimationState snake_hip_hop_dance_8State;
	public AnimationState snake_hip_hop_dance_8CopyState;
	public AnimationState headspin_start_4State;
	public AnimationState headspin_start_4CopyState;
	
	public int deadzoneY;
	public Vector3 tapPosition;
	public GameObject tapSound;
	public int bpmHundreds;
	public int bpmTens;
	public int bpmOnes;
	private GameObject[] bpmDigits = new GameObject[3];
	
	public bool tapped = false;
	
	private int tapTimeArraySize = 3;
	
	public float[] tapTimes;
	public int tapTimerDataCounter;
	
	public int bellyArraySize;
	public int[] bellyArray;
	public int hipHopArraySize;
	public int[] hipHopArray;
	
	public int sambaArraySize;
	public int[] sambaArray;
	public int sillyArraySize;
	public int[] sillyArray;

	public int swingArraySize;
	public int[] swingArray;
	
	public int allFreeArraySize;
	public int[] allFreeArray;
	public int bellyFreeArraySize;
	public int[] bellyFreeArray;
	public int hipHopFreeArraySize;
	public int[] hipHopFreeArray;
	public int sambaFreeArraySize;
	public int[] sambaFreeArray;
	public int sillyFreeArraySize;
	public int[] sillyFreeArray;
	public int swingFreeArraySize;
	public int[] swingFreeArray;

	public int randomModeIndex;
	public int framerateModeIndex;
	public int proUnlockedIndex = 0;
	
	public GameObject[] proButtonsArray;
	public GameObject[] proLabelsArray;
	public GameObject[] freeButtonsArray;
	public GameObject[] musicPlayerButtonsArray;
	
	public bool telepromptOpenedYet;
	public bool rotatedYet;
	public float viewAlertTimer = 0;
	public bool resetViewYet = false;
	public bool didActualRotate = false;
	public float timeSinceOpen;
	
	public bool paused = false;
	public GameObject pauseBackground;
	public GameObject pauseButtonObject;
	public GameObject backButtonObject;
	public GameObject telepromptButtonObject;
	public GameObject pauseButtons;
	
	public int musicOptionIndex = 0;

	public Material optionLabelsMaterial;
	public GameObject musicOptionLabel;
	public GameObject framerateOptionLabel;
	public GameObject graphicsOptionLabel;
	
	public bool labelAlphaFade = false;
	
	public int graphicsModeIndex = 0;
	public bool isHelp = false;
	public GameObject helpScreenImage;
	
	public int lastDanceMove = 0;
	public GameObject pauseButtonHiRes;
	public GameObject pauseButtonText;
	public GameObject telepromptButtonHiRes;
	public GameObject backButtonHiRes;
	public GameObject backButtonText;
	public GameObject musicButtonHiRes;
	public GameObject musicButtonText;
	public GameObject graphicsButtonHiRes;
	public GameObject graphicsButtonText;
	public GameObject framerateButtonHiRes;
	public GameObject framerateButtonText;
	public GameObject helpButtonHiRes;
	public GameObject helpButtonText;
	public GameObject goProButtonHiRes;
	public GameObject goProButtonText;
	
	public GameObject testBuyButtonHiRes;
	public GameObject testBuyButtonText;
	public GameObject testRefundButtonHiRes;
	public GameObject testRefundButtonText;
	public GameObject santaHatToggle;
	public GameObject santaOffSprite;
	
	public GameObject musicPickerHiRes;
	
	public GameObject randomHipHopButtonHiRes;
	public GameObject randomHipHopButtonText;
	public GameObject randomSillyButtonHiRes;
	public GameObject randomSillyButtonText;
	public GameObject randomBellyButtonHiRes;
	public GameObject randomBellyButtonText;
	public GameObject randomSwingButtonHiRes;
	public GameObject randomSwingButtonText;
	public GameObject randomAllButtonHiRes;
	public GameObject randomAllButtonText;
	public GameObject randomSambaButtonHiRes;
	public GameObject randomSambaButtonText;
	public float screenAspectFactor = 0;
	
	public string[] testDevicesArray;
	public int adsEnabledIndex;
	public bool canBill;
	
	public GameObject unlockProText;
	public GameObject proUnlockedText;
	public int newInstallIndex;
	
	public GameObject santaHat;
	public Transform santaHatJointTransform;
	public GameObject santaHatJoint;
	public bool bumpHat = false;
	public int toggleSantaIndex;
	
	public GameObject nowPlaying;
	public Transform nowPlayingTransform;
	public bool musicPickerOpened = false;
	
	public bool isIpad1;
	public bool isIpad2;
	
	public virtual void Awake()
	{
		Application.targetFrameRate = 60;
		framerateModeIndex = 0;
		iPhoneKeyboard.autorotateToPortrait = false;
		iPhoneKeyboard.autorotateToPortraitUpsideDown = false;
		iPhoneKeyboard.autorotateToLandscapeLeft = false;
		iPhoneKeyboard.autorotateToLandscapeRight = false;
	}
	
	public virtual IEnumerator Start ()
	{
		trackNumber = 0;
		tapPosition = transform.position;
		danceMove = 0;
		anim["Ma_Dance01_Subject001"].normalizedTime = 0;
		anim["Ma_Dance01_Subject001"].speed = 0;
		anim.CrossFade("Ma_Dance01_Subject001");
		
		//pause button and related stuff
		pauseButtonObject = (GameObject)Instantiate (pauseButtonObject);
		pauseButtonHiRes = pauseButtonObject.transform.Find("pauseHiRes").gameObject;
		pauseButtonText = pauseButtonObject.transform.Find("Pause Text 3D").gameObject;
		
		telepromptButtonObject = (GameObject)Instantiate (telepromptButtonObject);
		telepromptButtonHiRes = telepromptButtonObject.transform.Find("telepromptHiRes").gameObject;
		
		backButtonObject = (GameObject)Instantiate (backButtonObject);
		backButtonHiRes = backButtonObject.transform.Find("backHiRes").gameObject;
		backButtonText = backButtonObject.transform.Find("Back Text 3D").gameObject;
		
		santaHatToggle = (GameObject)Instantiate(santaHatToggle);
		santaHatToggle.transform.parent = pauseButtons.transform;
		santaOffSprite = santaHatToggle.transform.Find("toggleOffSprite").gameObject;
		
		renderer.enabled = false; //turn glow material off at startup
		
		//buttons material setup
		optionLabelsMaterial = new Material(Shader.Find ("Self-Illumin/Diffuse"));
		optionLabelsMaterial.SetTexture ("_MainTex", (Texture)Resources.Load ("images/optionsText"));
		optionLabelsMaterial.SetTexture ("_Illum", (Texture)Resources.Load ("images/optionsText"));
		optionLabelsMaterial.color = HSVToRGB (140/360.0F, .3F, 1.0F);
		
		guiCameraAccess.enabled = false;

		iPhone.SetNoBackupFlag("hip_hop_dancing_27_model_fusion_take_001_Branch_Fusion1.anim");
		isLite = false; //if lite verion of app, manually override to true in inspector
		
		//shadow stuff
		if(!isLite)
		{
			shadow = GameObject.Find ("dancer_shadow_old");
			shadowEnabled = false;
			shadowTransform = GameObject.Find ("dancer_shadow_old").transform;
			rightFootTransform = GameObject.Find("Ch06:rshoe").transform;
			leftFootTransform = GameObject.Find("Ch06:lshoe").transform;
		}
		
		//neck lookAtMe stuff
		dancerNeckTransform = GameObject.Find("Ch06:Neck").transform;
		dancerNeck1Transform = GameObject.Find ("Ch06:Head").transform;
		dancerHeadTransform = GameObject.Find ("Ch06:TeethLower").transform;
		lookAtMeTransform = GameObject.Find("LookAtMe").transform;
		
		//resolution conversion calculations
	#if !UNITY_EDITOR && !UNITY_STANDALONE_WIN && !UNITY_STANDALONE_OSX
		screenWidth = Screen.width;
		screenHeight = Screen.height;
		
		if (screenWidth < screenHeight) //'upside down' aware
		{
			screenWidth = Screen.height;
			screenHeight = Screen.width;
		}
	
		resolutionFactorWidth = screenWidth / 480.0F;
		resolutionFactorHeight = screenHeight / 320.0F;
		resolutionFactorAverage = (resolutionFactorWidth+resolutionFactorHeight) / 2.0F;
		
		Debug.Log (resolutionFactorAverage);
		
		screenAspectFactor = ((float)Screen.height/Screen.width * 480.0F);
		Debug.Log ("screenAspectFactor is " + screenAspectFactor);
	#endif
		
		telepromptButtons = GameObject.Find("pauseButtonsParentParent").transform;
		
		if(isChristmas)
		{
			musicOff = true;
		}
		
		transitionManager();
		loadGame();
		setFps();
		setGraphics();
		StartCoroutine(sizeAndPositionSprites());
		loadButtons();
		bringInAd();
		
		//billing
		IABAndroidManager.billingSupportedEvent += billingSupportedEvent;
		IABAndroidManager.purchaseSignatureVerifiedEvent += purchaseSignatureVerifiedEvent;
		IABAndroidManager.purchaseSucceededEvent += purchaseSucceededEvent;
		IABAndroidManager.purchaseCancelledEvent += purchaseCancelledEvent;
		IABAndroidManager.purchaseRefundedEvent += purchaseRefundedEvent;
		IABAndroidManager.purchaseFailedEvent += purchaseFailedEvent;
		IABAndroidManager.transactionsRestoredEvent += transactionsRestoredEvent;
		IABAndroidManager.transactionRestoreFailedEvent += transactionRestoreFailedEvent;
		IABAndroid.init();
		
		yield break;
	}
	
	//hue, saturation and value from 0 to 1 to a colour
	public virtual Color HSVToRGB(float h, float s, float v)
	{
		float sector = h * 6 % 6;
		int i = (int)sector;
		float f = sector - i;
		float p = v * (1 - s);
		float q = v * (1 - s * f);
		float t = v * (1 - s * (1 - f));
		if (i == 0) return new Color(v, t, p);
		if (i == 1) return new Color(q, v, p);
		if (i == 2) return new Color(p, v, t);
		if (i == 3) return new Color(p, q, v);
		if (i == 4) return new Color(t, p, v);
		return new Color(v, p, q);
	}
}
