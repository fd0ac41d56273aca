/*
 * Each frame rebuilds the local rotation from the Horizontal input axis, then adds a fixed tilt.
 */
using UnityEngine;

public class stearingwheel_transform : MonoBehaviour {
	
	void Update(){
		 transform.localRotation = Quaternion.identity;
		 transform.Rotate (Input.GetAxis("Horizontal"),Input.GetAxis("Horizontal")*17,-Input.GetAxis("Horizontal")*40);
		 transform.Rotate (280.9997f,0,0);
		
	}
	
}
