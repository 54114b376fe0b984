/*
 * Spawns a ParticleA copy where a left click's mouse ray hits a collider, and removes that copy
 * half a second later.
 */
using UnityEngine;

public class FireParticles4 : MonoBehaviour {


	public GameObject ParticleA;

	// Update is called once per frame
	void Update () {
		RaycastHit  hit  = new RaycastHit ();
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
    // Only hits within 200 units count, so a click on nothing or on something farther away spawns
    // nothing.
    if (Input.GetMouseButtonDown(0) && Physics.Raycast(ray, out hit , 200.0f))  
		{
			GameObject part = (GameObject)Instantiate(ParticleA, hit.point, Quaternion.identity);
			Destroy(part, 0.5f);
		}
	}
}
