/*
 * Schedules its game object to be destroyed 5.5 seconds after the first Update, and calls Destroy
 * again on every frame after that.
 */
using UnityEngine;


public class destroy5R5Sec : MonoBehaviour {
	
	void Update(){
		
		Destroy(gameObject, 5.5f);
	}
	
	
}
