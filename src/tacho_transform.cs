/*
 * Each frame resets the needle to a fixed angle and turns it by the rear wheels' rpm: 300 per
 * wheel gives -40 degrees.
 */
using UnityEngine;

public class tacho_transform : MonoBehaviour {
		public WheelCollider BackLeftWheel;
   		public WheelCollider BackRightWheel;
		public int rpm;
	void Update(){
		 transform.localRotation = Quaternion.identity;
		 transform.Rotate (320,245,0);
		 rpm=(int)((BackLeftWheel.rpm+BackRightWheel.rpm)/1.5F);
		 transform.Rotate (-rpm/10,0,0);
		
	}
	
}
