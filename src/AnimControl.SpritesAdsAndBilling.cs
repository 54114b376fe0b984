/*
 * Lays out the on-screen sprites for the current screen width, runs the banner ad, handles the
 * in-app billing callbacks for the pro unlock, and adds, removes and bumps the Santa hat.
 * sizeAndPositionSprites switches each sprite on, scales it from screenWidth, places the edge
 * buttons from screenAspectFactor, and then hides the menu sprites again. Billing starts at
 * billingSupportedEvent, which sets canBill; purchaseUnlock checks canBill before it buys, and the
 * purchase callbacks set proUnlockedIndex and call goPro. bumpingHat raises bumpHat for a
 * tempo-based interval, and FixedUpdate reads that flag to push the hat joint.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class AnimControl : MonoBehaviour
{
	/// <summary>
	/// All the work runs before the only yield, so StartCoroutine applies every size in the frame
	/// it is called. The coroutine itself ends one frame later.
	/// </summary>
	public virtual IEnumerator sizeAndPositionSprites ()
	{
		// Every sprite is switched on before it is sized. Further down the back, music, graphics,
		// santa, framerate, help, goPro, test and music picker sprites are switched off again.
		// After this runs, only the pause, teleprompt and random-style buttons are left visible.
		pauseButtonHiRes.SetActiveRecursively(true);
		telepromptButtonHiRes.SetActiveRecursively(true);
		backButtonHiRes.SetActiveRecursively(true);
		musicButtonHiRes.SetActiveRecursively(true);
		graphicsButtonHiRes.SetActiveRecursively(true);
		santaHatToggle.SetActiveRecursively(true);
		santaOffSprite.SetActiveRecursively(true);
		framerateButtonHiRes.SetActiveRecursively(true);
		helpButtonHiRes.SetActiveRecursively(true);
		goProButtonHiRes.SetActiveRecursively(true);
		testBuyButtonHiRes.SetActiveRecursively(true);
		testRefundButtonHiRes.SetActiveRecursively(true);
		randomHipHopButtonHiRes.SetActiveRecursively(true);
		randomSillyButtonHiRes.SetActiveRecursively(true);
		randomBellyButtonHiRes.SetActiveRecursively(true);
		randomSwingButtonHiRes.SetActiveRecursively(true);
		randomAllButtonHiRes.SetActiveRecursively(true);
		randomSambaButtonHiRes.SetActiveRecursively(true);
		musicPickerHiRes.SetActiveRecursively(true);
		// The scale grows in step with screen width. A 960-wide screen gives scale 1, and a
		// 1920-wide one gives scale 2.
		pauseButtonHiRes.transform.localScale = new Vector3(screenWidth / 960, screenWidth / 960, 1);
		// localPosition returns a Vector3, which is a struct. It has to be copied, changed and
		// assigned back, because setting .x on the property directly does not compile.
		Vector3 pausePosition = pauseButtonHiRes.transform.localPosition;
		// The pause and back buttons get the same x, so they share one spot near the right edge.
		// Dividing by screenAspectFactor pulls them inward on wider screens. For example, a factor
		// of 1 gives 4.95 and a factor of 1.1 gives 4.5.
		pausePosition.x = 4.95f / screenAspectFactor;
		pauseButtonHiRes.transform.localPosition = pausePosition;
		// The pause text scale is a fixed 3. Unlike the other labels, it is not derived from its
		// button's scale.
		pauseButtonText.transform.localScale = new Vector3(3f, 3f, 1f);
		// The teleprompt button divides by 700 rather than 960, so at the same width it comes out
		// larger than the pause button.
		telepromptButtonHiRes.transform.localScale = new Vector3(screenWidth / 700, screenWidth / 700, 1);
		backButtonHiRes.transform.localScale = new Vector3(screenWidth / 960, screenWidth / 960, 1);
		Vector3 backPosition = backButtonHiRes.transform.localPosition;
		backPosition.x = 4.95f / screenAspectFactor;
		backButtonHiRes.transform.localPosition = backPosition;
		// Dividing by the button's scale keeps text scale times button scale at 0.35 for every
		// width. For example, a button scale of 2 gives a text scale of 0.175.
		backButtonText.transform.localScale = new Vector3(.35f / backButtonHiRes.transform.localScale.x, .35f / backButtonHiRes.transform.localScale.y, 1);
		// The x and y scales use separate divisors, 1200 and 1370, so these buttons are not scaled
		// uniformly. The same pair is used for every settings-row sprite below.
		musicButtonHiRes.transform.localScale = new Vector3(screenWidth / 1200, screenWidth / 1370, 1);
		// The text is counter-scaled so that text scale times button scale stays 1.2 by 1.05. For
		// example, a button x scale of 1.5 gives a text x scale of 0.8.
		musicButtonText.transform.localScale = new Vector3(1.2f / musicButtonHiRes.transform.localScale.x, 1.05f / musicButtonHiRes.transform.localScale.y, 1);
		graphicsButtonHiRes.transform.localScale = new Vector3(screenWidth / 1200, screenWidth / 1370, 1);
		graphicsButtonText.transform.localScale = new Vector3(1.2f / graphicsButtonHiRes.transform.localScale.x, 1.05f / graphicsButtonHiRes.transform.localScale.y, 1);
		santaHatToggle.transform.localScale = new Vector3(screenWidth / 1200, screenWidth / 1370, 1);
		santaOffSprite.transform.localScale = new Vector3(screenWidth / 1200, screenWidth / 1370, 1);
		framerateButtonHiRes.transform.localScale = new Vector3(screenWidth / 1200, screenWidth / 1370, 1);
		framerateButtonText.transform.localScale = new Vector3(1.2f / framerateButtonHiRes.transform.localScale.x, 1.05f / framerateButtonHiRes.transform.localScale.y, 1);
		helpButtonHiRes.transform.localScale = new Vector3(screenWidth / 1200, screenWidth / 1370, 1);
		helpButtonText.transform.localScale = new Vector3(1.2f / helpButtonHiRes.transform.localScale.x, 1.05f / helpButtonHiRes.transform.localScale.y, 1);
		goProButtonHiRes.transform.localScale = new Vector3(screenWidth / 1200, screenWidth / 1370, 1);
		goProButtonText.transform.localScale = new Vector3(1.2f / goProButtonHiRes.transform.localScale.x, 1.05f / goProButtonHiRes.transform.localScale.y, 1);
		testBuyButtonHiRes.transform.localScale = new Vector3(screenWidth / 1200, screenWidth / 1370, 1);
		testBuyButtonText.transform.localScale = new Vector3(1.2f / testBuyButtonHiRes.transform.localScale.x, 1.05f / testBuyButtonHiRes.transform.localScale.y, 1);
		testRefundButtonHiRes.transform.localScale = new Vector3(screenWidth / 1200, screenWidth / 1370, 1);
		testRefundButtonText.transform.localScale = new Vector3(1.2f / testRefundButtonHiRes.transform.localScale.x, 1.05f / testRefundButtonHiRes.transform.localScale.y, 1);
		// All the random-style buttons share the height divisor 872 but take their own width
		// divisors (436, 657, 623 or 872), so they end up the same height and different widths.
		// Each label divides by its own button's scale, which leaves a fixed overall product of
		// 2.255, 2.41 or 2.08.
		randomHipHopButtonHiRes.transform.localScale = new Vector3(screenWidth / 436, screenWidth / 872, 1);
		randomHipHopButtonText.transform.localScale = new Vector3(2.255f / randomHipHopButtonHiRes.transform.localScale.x, 2.255f / randomHipHopButtonHiRes.transform.localScale.y, 1);
		randomSillyButtonHiRes.transform.localScale = new Vector3(screenWidth / 657, screenWidth / 872, 1);
		randomSillyButtonText.transform.localScale = new Vector3(2.41f / randomSillyButtonHiRes.transform.localScale.x, 2.255f / randomSillyButtonHiRes.transform.localScale.y, 1);
		randomBellyButtonHiRes.transform.localScale = new Vector3(screenWidth / 657, screenWidth / 872, 1);
		randomBellyButtonText.transform.localScale = new Vector3(2.41f / randomBellyButtonHiRes.transform.localScale.x, 2.255f / randomBellyButtonHiRes.transform.localScale.y, 1);
		randomSwingButtonHiRes.transform.localScale = new Vector3(screenWidth / 623, screenWidth / 872, 1);
		randomSwingButtonText.transform.localScale = new Vector3(2.08f / randomSwingButtonHiRes.transform.localScale.x, 2.255f / randomSwingButtonHiRes.transform.localScale.y, 1);
		randomAllButtonHiRes.transform.localScale = new Vector3(screenWidth / 872, screenWidth / 872, 1);
		randomAllButtonText.transform.localScale = new Vector3(2.255f / randomAllButtonHiRes.transform.localScale.x, 2.255f / randomAllButtonHiRes.transform.localScale.y, 1);
		randomSambaButtonHiRes.transform.localScale = new Vector3(screenWidth / 623, screenWidth / 872, 1);
		randomSambaButtonText.transform.localScale = new Vector3(2.08f / randomSambaButtonHiRes.transform.localScale.x, 2.255f / randomSambaButtonHiRes.transform.localScale.y, 1);
		// The music picker uses much smaller divisors (200 and 250) than the buttons do. It sits
		// at -4.95 / screenAspectFactor, which mirrors the pause button's x on the other side.
		musicPickerHiRes.transform.localScale = new Vector3(screenWidth / 200, screenWidth / 250, 1);
		Vector3 musicPickerPosition = musicPickerHiRes.transform.localPosition;
		musicPickerPosition.x = -4.95f / screenAspectFactor;
		musicPickerHiRes.transform.localPosition = musicPickerPosition;
		// Only the sprites listed here are switched off. The pause, teleprompt and random-style
		// buttons stay on.
		backButtonHiRes.SetActiveRecursively(false);
		musicButtonHiRes.SetActiveRecursively(false);
		graphicsButtonHiRes.SetActiveRecursively(false);
		santaHatToggle.SetActiveRecursively(false);
		santaOffSprite.SetActiveRecursively(false);
		framerateButtonHiRes.SetActiveRecursively(false);
		helpButtonHiRes.SetActiveRecursively(false);
		goProButtonHiRes.SetActiveRecursively(false);
		testBuyButtonHiRes.SetActiveRecursively(false);
		testRefundButtonHiRes.SetActiveRecursively(false);
		musicPickerHiRes.SetActiveRecursively(false);
		// The free buttons are left active after sizing.
		foreach(GameObject button in freeButtonsArray)
		{
		button.SetActiveRecursively(true);
		button.transform.localScale = new Vector3(screenWidth / 800, screenWidth / 800, 1);
		}
		// The pro buttons are switched on just to be sized and are then hidden again. The pro
		// labels below stay visible.
		foreach(GameObject button in proButtonsArray)
		{
		button.SetActiveRecursively(true);
		button.transform.localScale = new Vector3(screenWidth / 800, screenWidth / 800, 1);
		button.SetActiveRecursively(false);
		}
		foreach(GameObject label in proLabelsArray)
		{
		label.SetActiveRecursively(true);
		label.transform.localScale = new Vector3(screenWidth / 800, screenWidth / 800, 1);
		}
		// The music player buttons use a 640 divisor, and they are hidden once they are sized.
		foreach(GameObject button in musicPlayerButtonsArray)
		{
		button.SetActiveRecursively(true);
		button.transform.localScale = new Vector3(screenWidth / 640, screenWidth / 640, 1);
		button.SetActiveRecursively(false);
		}
		yield return null;
	}
	
	public virtual void  bringInAd ()
	{
		// Ads run only when adsEnabledIndex is 0. Any other value skips both the banner and its
		// refresh schedule.
		if (adsEnabledIndex == 0) {
			float screenDensity = 0;
			screenDensity = AdMobAndroid.getScreenDensity();
			// Subtracting 160 times the density from half the screen width centres the 320-wide
			// banner. For example, width 1080 and density 3 give x = 540 - 480 = 60. The y value
			// of 0 puts the banner at the top.
			AdMobAndroid.createBanner(AdMobAndroidAd.phone_320x50, (Screen.width / 2) - (160 * screenDensity), 0);
			// The first refresh comes 20 seconds after this call, and then one comes every 60
			// seconds. Each call to bringInAd adds another repeating schedule.
			InvokeRepeating("refresh",20,60);
		}
	}
	
	public virtual void  hideAd ()
	{
		 // CancelInvoke by name stops every pending refresh call, including schedules added by
		 // repeated bringInAd calls.
		 AdMobAndroid.destroyBanner();
		 CancelInvoke("refresh");
	}
	
	public virtual void  refresh ()
	{
		// adsEnabledIndex is checked again on each tick. If ads are turned off after scheduling,
		// the repeating call keeps running but does nothing.
		if (adsEnabledIndex == 0)
		AdMobAndroid.refreshAd();
	}
	
	public virtual void  billingSupportedEvent ()
	{
		// purchaseUnlock refuses to buy until this flag is true.
		canBill = true;
		// Earlier purchases are restored only while pro is still locked and newInstallIndex is 0.
		// saveGame runs after the restore request is made.
		if (proUnlockedIndex == 0 && newInstallIndex == 0) {
			IABAndroid.restoreTransactions ();
			saveGame ();
		}
	}
	
	public virtual void  purchaseSignatureVerifiedEvent ( string productId,   string unused  ){
		// Only the "unlock_pro" id is handled, and it must match the id passed in purchaseUnlock.
		// Any other product id is ignored.
		if (productId == "unlock_pro") {
			EtceteraAndroid.showToast ("Purchase succeeded.", false);
			// proUnlockedIndex is set before goPro is called, so goPro runs with the new value.
			proUnlockedIndex = 1;
			goPro ();
		// proUnlockedIndex was set to 1 just above, so only paused decides whether the pause menu
		// is updated here.
		if (proUnlockedIndex == 1 && paused == true) {
			goProButtonHiRes.SetActiveRecursively(false);
			// The world position given to Instantiate is replaced below. Once the text is parented
			// to pauseButtons, its local position, rotation and scale are set relative to that
			// parent.
			proUnlockedText = (GameObject) Instantiate(Resources.Load("proUnlocked"), new Vector3(-7, 270, -100), Quaternion.Euler(0,0,0));
			proUnlockedText.transform.parent = pauseButtons.transform;
			proUnlockedText.transform.localEulerAngles = new Vector3(0,0,0);
			proUnlockedText.transform.localPosition = new Vector3(0,-6,20);
			proUnlockedText.transform.localScale = new Vector3(.8f,.8f,1);
		}
		}
	}
	
	/// <summary>
	/// This is the same handling as purchaseSignatureVerifiedEvent: it shows the toast, unlocks
	/// pro, calls goPro, and swaps the pause-menu button for the unlocked text if the game is
	/// paused.
	/// </summary>
	public virtual void  purchaseSucceededEvent ( string  productId  ){
		if (productId == "unlock_pro") {
			EtceteraAndroid.showToast ("Purchase succeeded.", false);
			proUnlockedIndex = 1;
			goPro ();
		if (proUnlockedIndex == 1 && paused == true) {
			goProButtonHiRes.SetActiveRecursively(false);
			proUnlockedText = (GameObject) Instantiate(Resources.Load("proUnlocked"), new Vector3(-7, 270, -100), Quaternion.Euler(0,0,0));
			proUnlockedText.transform.parent = pauseButtons.transform;
			proUnlockedText.transform.localEulerAngles = new Vector3(0,0,0);
			proUnlockedText.transform.localPosition = new Vector3(0,-6,20);
			proUnlockedText.transform.localScale = new Vector3(.8f,.8f,1);
		}
		}
	}
	
	public virtual void  purchaseCancelledEvent ()
	{
		EtceteraAndroid.showToast ("Purchase cancelled.", false);
	}
	
	public virtual void  purchaseRefundedEvent ( string  productId  ){
		// A refund resets proUnlockedIndex to 0 and then calls goPro, the same call the purchase
		// paths make after setting 1.
		if (productId == "unlock_pro") {
			EtceteraAndroid.showToast ("Purchase refunded.", false);
			proUnlockedIndex = 0;
			goPro ();
		}
	}
	
	public virtual void  purchaseFailedEvent ()
	{
		EtceteraAndroid.showToast ("Purchase failed.", false);
	}
	
	public virtual void  transactionsRestoredEvent ()
	{
		
	}
	
	public virtual void  transactionRestoreFailedEvent ()
	{
		
	}
	
	public virtual void  testPurchase ()
	{
		IABAndroid.testPurchaseProduct();
	}
	
	public virtual void  testRefund ()
	{
		IABAndroid.testRefundedProduct();
	}
	
	public virtual void  purchaseUnlock ()
	{
		// canBill stays false until billingSupportedEvent runs. Until then the user gets a toast
		// and no purchase request is made.
		if (canBill == true) {
			IABAndroid.purchaseProduct ("unlock_pro");
		} else {
			EtceteraAndroid.showToast ("Billing is not available.  Check settings.", false);
		}
	}
	
	public virtual void  bumpingHat ()
	{
		// The hat is bumped only while a dance move is active, that is, while danceMove is not 0.
		if (danceMove != 0) {
			bumpHat = true;
			StartCoroutine (bumpingHat1());
		}
	}
	
	public virtual IEnumerator bumpingHat1 ()
	{
		// The bump lasts Bpm/100 seconds, so it tracks the current tempo. If calls overlap, each
		// coroutine clears the flag when it ends, so an earlier one can cut short a later bump.
		yield return new WaitForSeconds(Bpm/100);
		bumpHat = false;
	}
	
	public virtual void  toggleSantaHat ()
	{
		// toggleSantaIndex cycles through 0 and 1. From 0, the first call moves to 1 and removes
		// the hat; the next call returns to 0 and adds it.
		toggleSantaIndex++;
		if (toggleSantaIndex > 1) {
			toggleSantaIndex = 0;
		}
		if (toggleSantaIndex == 0) {
			santaOffSprite.SetActiveRecursively(true);
			santaHatToggle.renderer.enabled = true;
			// The spawn position and rotation are replaced below. Once the hat is parented to the
			// head, its local position and angles are set.
			santaHat = (GameObject) Instantiate(Resources.Load("santaHat"), new Vector3(dancerHeadTransform.position.x - .6f, dancerHeadTransform.position.y + 7, dancerHeadTransform.position.z + 2.35f), Quaternion.Euler(dancerHeadTransform.eulerAngles.x - 25, dancerHeadTransform.eulerAngles.y, dancerHeadTransform.eulerAngles.z));
			santaHat.transform.parent = dancerHeadTransform;
			santaHat.transform.localPosition = new Vector3(.1818f,7.014f,-2.38f);
			santaHat.transform.localEulerAngles = new Vector3(-25, .71f, -.2f);
			// The hat prefab must have a child at Joint/Joint.1. If it does not, Find returns null
			// and reading .gameObject throws.
			santaHatJointTransform = santaHat.transform.Find("Joint/Joint.1");
			santaHatJoint = santaHatJointTransform.gameObject;
		}
		if (toggleSantaIndex == 1) {
			santaOffSprite.SetActiveRecursively(true);
			// The toggle sprite's renderer is hidden while the hat is off. The joint references
			// are cleared together with the destroyed hat.
			santaHatToggle.renderer.enabled = false;
			Destroy(santaHat);
			santaHatJointTransform = null;
			santaHatJoint = null;
		}
	}
	
	public virtual void  getSongInfo ()
	{
	}
	
	public virtual void  openMusicPicker ()
	{
	}
	
	public virtual void  pauseMusic ()
	{
	}
	
	public virtual void  playMusic ()
	{
	}
	
	public virtual void  skipBack ()
	{
	}
	
	public virtual void  skipForward ()
	{
	}
	
    public virtual void  requestProducts ()
    {   
    }
    
    public virtual void  purchase ()
    {   
    }
    
    public virtual void  purchaseSuccessful()
    {
    }
    
    public virtual void  purchaseCancelled()
    {   
    }
    
    public virtual void  purchaseFailed()
    {
    }
    
    public virtual void  receiptValidationFailed()
    {
    }
    
    public virtual void  receiptValidationRawResponseReceived()
    {   
    }
    
    public virtual void  receiptValidationSuccessful()
    {
    }
    
    public virtual void  productListReceived()
    {Destroy(unlockProText);
    // The goPro button and the unlock text are shown only while the game is paused.
    if (paused == true) {
    goProButtonHiRes.SetActiveRecursively(true);
    unlockProText = (GameObject) Instantiate(Resources.Load("unlockProStuff"), new Vector3(-7, 270, -100), Quaternion.Euler(0,0,0));
			unlockProText.transform.parent = pauseButtons.transform;
			unlockProText.transform.localEulerAngles = new Vector3(0,0,0);
			unlockProText.transform.localPosition = new Vector3(0,-8,20);
			unlockProText.transform.localScale = new Vector3(.8f,.8f,1);
	}
    }
    
    public virtual void  productListRequestFailed( string error  )
    {
    // The error toast is spawned at a fixed world position and is not parented. It is scaled by
    // screenWidth / 640 in the same way as the music player buttons.
    GameObject loadProductErrorToast = (GameObject) Instantiate(Resources.Load("loadProductErrorToast"), new Vector3(0,254.2f,-118), Quaternion.Euler(0,0,0));
			loadProductErrorToast.transform.localScale = new Vector3(screenWidth / 640, screenWidth / 640, 1);
			// The unlock text is removed when the product list cannot be loaded.
			Destroy(unlockProText);    
    }
    
    public virtual void  restoreTransactionsFailed()
    {
    GameObject restoreErrorToast = (GameObject) Instantiate(Resources.Load("restoreErrorToast"), new Vector3(0,254.2f,-118), Quaternion.Euler(0,0,0));
			restoreErrorToast.transform.localScale = new Vector3(screenWidth / 640, screenWidth / 640, 1);
    }
    
    public virtual void  restoreTransactionsFinished()
    {
    // A finished restore is handled by calling purchaseSuccessful.
    purchaseSuccessful();
    }
}
