/*
 * Toggles cursorOn every half second, starting after one second, and shows or hides the renderer
 * to match, so the object blinks.
 */
using UnityEngine;

public class CursorBlinker : MonoBehaviour{
	public bool cursorOn;
	void Start(){
	InvokeRepeating("cursor", 1, .5f);
	}
	void cursor(){
		if (cursorOn){
			cursorOn = !cursorOn;
		}
		else{
			cursorOn = !cursorOn;
		}
		if (cursorOn){
			renderer.enabled = true;
		}
		else{
			renderer.enabled = false;
		}
	}
	
}
