/*
 * Places a wheel mesh each frame by ray-casting down from its WheelCollider: it sits on the hit
 * point or at full suspension drop. It is then rotated by steer angle and accumulated spin, and a
 * SlipPrefab copy is spawned when sideways slip exceeds 2.
 */
using UnityEngine;

public class WheelAlignment_Script : MonoBehaviour
{
	public WheelCollider CorrespondingCollider;
	public GameObject SlipPrefab;
	float RotationValue = 0;
	// Update is called once per frame
	void Update ()
	{ 
	RaycastHit Hit; 
		
		Vector3 ColliderCenterPoint = CorrespondingCollider.transform.TransformPoint( CorrespondingCollider.center ); 
		
		if(  Physics.Raycast( ColliderCenterPoint, -CorrespondingCollider.transform.up, out Hit, CorrespondingCollider.suspensionDistance + 
			CorrespondingCollider.radius ) ) 
		{ 
			transform.position = Hit.point + (CorrespondingCollider.transform.up * CorrespondingCollider.radius); 
		} 
		else
		{ 
			transform.position = ColliderCenterPoint - (CorrespondingCollider.transform.up * CorrespondingCollider.suspensionDistance); 
		}
		transform.rotation = CorrespondingCollider.transform.rotation * Quaternion.Euler( RotationValue, CorrespondingCollider.steerAngle, 0 ); 

		// 360/60 is the integer 6, so 100 rpm adds 600 degrees per second of spin.
		RotationValue += CorrespondingCollider.rpm * (360/60)*Time.deltaTime; 
		WheelHit TheCorrespondingWheelHit;
		CorrespondingCollider.GetGroundHit( out TheCorrespondingWheelHit );
	if (Mathf.Abs(TheCorrespondingWheelHit.sidewaysSlip)>2.0f) 
			if(SlipPrefab) 
			Instantiate( SlipPrefab, TheCorrespondingWheelHit.point, Quaternion.identity ); 

		
		
	}
		
}
