/*
 * On entering a trigger, moves a button that has gone past world x of -100 or 100 so it sits 30
 * local units inside the button set as its neighbour.
 */
using UnityEngine;
using System.Collections;

public class telepromptMenuTriggers : MonoBehaviour {

	public Transform buttonsToMyRight;
	public Transform buttonsToMyLeft;
	public int myIndex;
	
	IEnumerator OnTriggerEnter () {
		yield return null;
		if(transform.position.x < -100){
 			Vector3 leftPosition = transform.localPosition;
 			// For example, a left neighbour at local x 50 puts this button at x 80.
 			leftPosition.x = buttonsToMyLeft.localPosition.x + 30;
 			transform.localPosition = leftPosition;
 			}
 		else if (transform.position.x > 100){
 			Vector3 rightPosition = transform.localPosition;
 			rightPosition.x = buttonsToMyRight.localPosition.x - 30;
 			transform.localPosition = rightPosition;
 			} 
	}

}
