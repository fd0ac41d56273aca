/*
 * Each Update derives front-wheel sideways stiffness, centre-of-mass height and drag from the
 * rigidbody's speed. It then computes engine RPM from the rear wheels and current gear, lets
 * ShiftGears pick a gear, sets engine pitch and applies rear-wheel torque. The torque sign comes
 * from inputTorque, which OnCollisionEnter sets to -1 and Update resets to 1 after use. Start also
 * collects the waypoint transforms.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Computer car that drives forward, and in reverse for the frame after a collision. Grip, centre of
/// mass and drag are recomputed from speed every frame.
/// </summary>
public class FrontcolIA : MonoBehaviour
{
    public WheelCollider FrontLeftWheel;
    public WheelCollider FrontRightWheel;
    public WheelCollider BackLeftWheel;
    public WheelCollider BackRightWheel;

    public  float[]  GearRatio;
    public int CurrentGear ;

    public float  EngineTorque = 600;
    public float MaxEngineRPM = 3000;
    public float MinEngineRPM = 1000;

    private float EngineRPM = 0;
	public GameObject waypointContainer;
	private List<Transform> waypoints;
    int currentWaypoint=0;
	
	private float inputSteer=0;
	private float inputTorque=1;
	public float mass_center=0.2f;
	public float slip1;
	public float slip2;
	
    void Start()
    {
		Vector3 startCenterOfMass = gameObject.GetComponent<Rigidbody>().centerOfMass;
		startCenterOfMass.y=-1.5f;
		gameObject.GetComponent<Rigidbody>().centerOfMass=startCenterOfMass;
		GetWaypoints();
    }
	
	
	void OnCollisionEnter (Collision collision)
    {
		inputTorque=-1;
    }
	
	void Update()
    {
		
		
		// Grip falls as speed rises. At speed 30: 0.25 / (1 + 24) + 0.002 = 0.012. Below about
		// 14.4 the result is capped at 0.022.
		slip1=Mathf.Clamp(0.002f+0.25f/(1+gameObject.GetComponent<Rigidbody>().velocity.magnitude/1.25f),0.001f,0.022f);
		WheelFrictionCurve rightFriction=FrontRightWheel.sidewaysFriction;
		rightFriction.stiffness=slip1;
		FrontRightWheel.sidewaysFriction=rightFriction;
		WheelFrictionCurve leftFriction=FrontLeftWheel.sidewaysFriction;
		leftFriction.stiffness=slip1;
		FrontLeftWheel.sidewaysFriction=leftFriction;
		// The centre of mass sinks with speed: at speed 10 it sits at -0.7, and from about 22
		// onward it stays at -1.3. This overwrites the -1.5 set in Start from the first frame on.
		mass_center =Mathf.Clamp(0.2f+gameObject.GetComponent<Rigidbody>().velocity.magnitude/20,0.2f,1.3f);
		
		
		Vector3 centerOfMass=gameObject.GetComponent<Rigidbody>().centerOfMass;
		centerOfMass.y=-mass_center;
		gameObject.GetComponent<Rigidbody>().centerOfMass=centerOfMass;
		// Drag grows linearly with speed: 25 gives 0.1.
		gameObject.GetComponent<Rigidbody>().drag=gameObject.GetComponent<Rigidbody>().velocity.magnitude/250;
		
		// Average rear-wheel rpm times the current ratio: 500 rpm at ratio 4 gives 2000.
		EngineRPM = (BackLeftWheel.rpm + BackRightWheel.rpm)/2 * GearRatio[CurrentGear];
		ShiftGears();
		
		AudioSource engineAudio = gameObject.GetComponent<AudioSource>();
		// Pitch rises from 1 and is capped at 2: 1500 of 3000 RPM gives 1.5.
		engineAudio.pitch = Mathf.Abs(EngineRPM / MaxEngineRPM) + 1.0f;
		if (engineAudio.pitch > 2.0f) engineAudio.pitch = 2.0f;
		
		// Torque is divided by the ratio, so 600 at ratio 4 gives 150 per wheel, negated for the
		// frame after a collision.
		BackLeftWheel.motorTorque = EngineTorque / GearRatio[CurrentGear] * inputTorque;
		BackRightWheel.motorTorque = EngineTorque / GearRatio[CurrentGear] * inputTorque;
		inputTorque =1.0f;
    }
    

    void ShiftGears() {
        // this funciton shifts the gears of the vehcile, it loops through all the gears, checking which will make
        // the engine RPM fall within the desired range. The gear is then set to this "appropriate" value.
        if ( EngineRPM >= MaxEngineRPM ) {
                        
            int AppropriateGear = CurrentGear;
            
            // Takes the lowest-index gear that brings the left wheel under MaxEngineRPM; if no
            // gear qualifies, the gear stays unchanged.
            for ( int i = 0; i < GearRatio.Length; i++ ) {
                if ( BackLeftWheel.rpm * GearRatio[i] < MaxEngineRPM) {
                    AppropriateGear = i;
                    break;
                }
            }
            
            CurrentGear = AppropriateGear;
        }
        
        if ( EngineRPM <= MinEngineRPM ) {
            int AppropriateGear = CurrentGear;
                    
            // Scans from the highest index for the first gear that lifts the right wheel above
            // MinEngineRPM; if no gear qualifies, the gear stays unchanged.
            for ( int j = GearRatio.Length-1; j >= 0; j-- ) {
                if ( BackRightWheel.rpm * GearRatio[j] > MinEngineRPM ) {
                    AppropriateGear = j;
                    break;
                }           
            }
                    
            CurrentGear = AppropriateGear;
        }
    }
	
	void GetWaypoints()
	{
		// This search is recursive and includes the container itself, which the loop leaves out;
		// the list follows hierarchy order.
		Transform[] potentialWaypoints = waypointContainer.GetComponentsInChildren<Transform>();
		waypoints = new List<Transform>();
		foreach(Transform potentialWaypoint in potentialWaypoints)
		{
			if(potentialWaypoint != waypointContainer.transform){
				waypoints.Add(potentialWaypoint);
			}
		}
	}
}
