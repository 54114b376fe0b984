/*
 * Shows a logo scaled to the screen size, then loads level main1r0. On first- and
 * second-generation iPads, Update also makes the screen follow the device between portrait and
 * upside-down portrait.
 */
using UnityEngine;
using System.Collections;

public class LaunchMainLevel : MonoBehaviour{
 

	
 	public Camera mainCamera;
 	public float screenHeight;
 	public float screenWidth;
 	public float screenAverage;
 	
 	public bool isIpad;
 	
	IEnumerator Start(){
		
		// Waits one frame before reading the device generation and screen size.
		yield return null;
 				
 				if (iPhoneSettings.generation == iPhoneGeneration.iPad1Gen ||
        		iPhoneSettings.generation == iPhoneGeneration.iPad2Gen) {
          		isIpad = true;
 				}
 				
				screenHeight = Screen.height;
 				screenWidth = Screen.width;
 				// For example, a 1024 by 768 screen gives (768 + 1024) / 2 = 896.
 				screenAverage = (screenHeight + screenWidth)/2;
 
 				mainCamera.orthographic = true;
 				// Orthographic size is half the view's height, so the view is twice the screen
 				// width in world units from top to bottom.
 				mainCamera.orthographicSize = screenWidth;
 				mainCamera.backgroundColor = new Color(0,0,0);
 				StartCoroutine(startWait());
 				
 				
	}
	
	IEnumerator startWait(){
 				
				// The level only loads after instanceLogo ends, which is one frame after the logo
				// is spawned.
				yield return StartCoroutine(instanceLogo());
 				Application.LoadLevel("main1r0");
}

IEnumerator instanceLogo(){
 				
 				GameObject logo = Instantiate(Resources.Load("DanceManObamaLogo"), new Vector3(0, 0, 8), Quaternion.Euler(90, 180, 0)) as GameObject;
 				// Keeps the logo alive after Application.LoadLevel replaces the scene.
 				DontDestroyOnLoad (logo);
 				// With screenAverage 896, each axis scales to 0.07 * 896 = 62.72.
 				logo.transform.localScale = new Vector3(.07f * screenAverage, .07f * screenAverage, .07f * screenAverage);
 				yield return null;
 	
 		}
	public void Update () {

 		if (isIpad){
 			// Acts only when the screen does not already match the device, and sets the autorotate
 			// flags so only this portrait direction is allowed.
 			if ((Input.deviceOrientation == DeviceOrientation.Portrait)&&!(Screen.orientation == ScreenOrientation.Portrait)){
 				Screen.orientation = ScreenOrientation.Portrait;
 				iPhoneKeyboard.autorotateToPortraitUpsideDown = false;
				iPhoneKeyboard.autorotateToPortrait = true;
 				}
 			if ((Input.deviceOrientation == DeviceOrientation.PortraitUpsideDown )&&!(Screen.orientation == ScreenOrientation.PortraitUpsideDown )){
 				Screen.orientation = ScreenOrientation.PortraitUpsideDown;
 				iPhoneKeyboard.autorotateToPortraitUpsideDown = true;
				iPhoneKeyboard.autorotateToPortrait = false;
 				}
 				
 		}
 		
	}
	
}
