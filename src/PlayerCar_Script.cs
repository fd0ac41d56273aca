/*
 * Drives a car from two screen touch strips and sideways device tilt, and applies motor torque
 * only to the back wheels. Front grip, centre-of-mass height, drag and torque are all reshaped
 * from the current speed every frame. OnGUI draws the countdown, elapsed time, speed readout,
 * needle gauge and the RaceResult screen. For the first five seconds after the level loads, Update
 * only holds the car while OnGUI counts down; after that, input, friction, gearing and torque run
 * each frame. ThrottleFactor, SteerScale, SpeedKmh, RaceResult and volcado are public statics, so
 * any script can read or set them.
 */
using UnityEngine;

public class PlayerCar_Script : MonoBehaviour
{
	public WheelCollider FrontLeftWheel, FrontRightWheel, BackLeftWheel, BackRightWheel;
	public GameObject cursorPrefab;
	public GameObject joystickPrefab;
	private float wheelRadius = 0.4f;
	public float suspensionRange = 0.1f;
	public float suspensionDamper=50;
	public float suspensionSpringFront=18500;
	public float suspensionSpringRear=9000;
	public Texture Cross,GO;
	public Material brakeLights;
	static public bool multiTouchEnabled = true;
	public Texture gauge,aguja,strellas,strellas2,strellas3;
	public Texture cuenta1,cuenta2,cuenta3;
	/// <summary>
	/// As a static field it starts at 0, and at 0 no torque reaches the wheels while Update takes
	/// the press-down branch. When RaceResult is 4 it is cut to 0.1 once 40 seconds have passed.
	/// </summary>
	static public float ThrottleFactor;
	static public float SteerScale;
	/// <summary>
	/// This is the displayed speed: velocity magnitude times 2.63, truncated. For example, 20 m/s
	/// shows as 52.
	/// </summary>
	static public int SpeedKmh;
	public int estrellas;
	/// <summary>
	/// A value of 4 shows the HAS GANADO screen and, after 40 seconds, lowers ThrottleFactor.
	/// </summary>
	static public int RaceResult;
	public int nextlevel;
	public Vector3 dragMultiplier = new Vector3(2,5,1);
	public float fullthrot,steerAn,steerAng;
	public float throttle;
	private float steer;
	private bool handbrake;
	
	public Transform centerOfMass;
	public Transform[] frontWheels;
	public Transform[] rearWheels;
	private Wheel[] wheels;
	private WheelFrictionCurve wfc;
	
	public float topSpeed = 160;
	
	public int numberOfGears = 5;
	public int maximumTurn = 15;
	public int minimumTurn = 10;
	
	public float resetTime = 5;
	private float resetTimer;
	
	private float[] engineForceValues;
	private float[] gearSpeeds;
	private int currentGear;
	private float currentEnginePower;
	private float handbrakeXDragFactor = 0.5f;
	private float initialDragMultiplierX = 10;
	
	private float handbrakeTime;
	private float handbrakeTimer = 1;
	
	private Skidmarks skidmarks;
	private ParticleEmitter skidSmoke;
	public float[] skidmarkTime;
	private float normPower;
	
	private SoundController sound;
	
	private bool canSteer, canDrive;
	private float accelerationTimer;
	
	public float cameraSmoothing = 0.01f;
	public float cameraPreview = 2.0f; 
	/// <summary>
	/// When set to 1, Update levels the roll every frame and clears the flag once the roll reads
	/// outside 100 to 260 degrees.
	/// </summary>
	static public int volcado;
	public float cursorPlaneHeight = 0;
	public float cursorFacingCamera = 0;
	public float cursorSmallerWithDistance = 0;
	public float cursorSmallerWhenClose = 1;
	public Texture copa;
	private Camera mainCamera;
	private Transform cursorObject;
	
	private Transform mainCameraTransform;
	private Vector3 cameraVelocity = Vector3.zero;
	private Vector3 cameraOffset = Vector3.zero;
	private Vector3 initOffsetToPlayer; 
	
	private Vector3 cursorScreenPosition;
	
	// current active player plane 
	private Plane playerMovementPlane;
	private GameObject joystickRightGO;
	
	// screen Relative movement
	private Quaternion screenMovementSpace;
	private Vector3 screenMovementForward;
	private Vector3 screenMovementRight;
	/// <summary>
	/// Must hold at least one entry, with CurrentGear inside its range, because Update indexes it
	/// every frame after the countdown.
	/// </summary>
	public float[] GearRatio; 
	public int CurrentGear = 0; 
	public float EngineTorque = 600.0f; 
	public float MaxEngineRPM = 3000.0f; 
	public float MinEngineRPM = 1000.0f; 
	private float EngineRPM = 0.0f; 
	public float mass_center=0.2f;
	public float slip1;
	public float slip2;
	/// <summary>
	/// Throttle input: 1 while the left strip is held, -1.5 on the right strip, and 0 after
	/// release.
	/// </summary>
	public float vSbarValue;
	public float vSbarValue1;
	void Start () {
		
		// Only a starting value: after the countdown, Update rewrites the centre-of-mass height
		// every frame.
		var startCenterOfMass = rigidbody.centerOfMass;
		startCenterOfMass.y = -0.2f;
		rigidbody.centerOfMass = startCenterOfMass;
			// The touch strips and every GUI rectangle below are laid out for this 600 by 360
			// screen.
			Screen.SetResolution (600, 360, true );
	volcado = 0;
	
	multiTouchEnabled = true;
		SpeedKmh = (int) (rigidbody.velocity.magnitude * 2.63f);
		// The attached particle system emits nothing until the RaceResult 4 branch in Update
		// raises the limit.
		particleSystem.maxParticles=0;
	}
	
	// Update is called once per frame
	void Update () {
	// The readout falls by 2 per frame: 8 goes 6, 4, 2, 0, while 9 stops at 1 because neither test
	// fires for 1.
	if (ThrottleFactor==0) 
	{
		
		var pressedVelocity = rigidbody.velocity;
		pressedVelocity.y = -32;
		rigidbody.velocity = pressedVelocity;
		if (SpeedKmh>1) SpeedKmh-=2;
		if (SpeedKmh<1) SpeedKmh=0;
	}
	else SpeedKmh = (int) (rigidbody.velocity.magnitude * 2.63f);
	// A roll between 100 and 260 degrees counts as upside down. The two assignments end with a
	// roll of 0, which sets the car back upright.
	if (transform.eulerAngles.z>100)
	{
	if (transform.eulerAngles.z<260) {
	var flipped = transform.eulerAngles;
	flipped.z -= 180;
	transform.eulerAngles = flipped;
	var levelled = transform.eulerAngles;
	levelled.z = 0;
	transform.eulerAngles = levelled;}
	}
		if (volcado==1) {
	var flipped = transform.eulerAngles;
	flipped.z -= 180;
	transform.eulerAngles = flipped;
	var levelled = transform.eulerAngles;
	levelled.z = 0;
	transform.eulerAngles = levelled;	
			if (transform.eulerAngles.z<100 || transform.eulerAngles.z>260)
	{
	volcado=0;
	var upright = transform.eulerAngles;
	upright.z = 0;
	transform.eulerAngles = upright;
	}
		}
		// The first five seconds are the countdown, during which the else branch below holds the
		// car.
		if (Time.timeSinceLevelLoad>=5) 
		{
		if (RaceResult==4) 
	{
	if (Time.timeSinceLevelLoad>40) 
		{
			ThrottleFactor=0.1f;
		particleSystem.maxParticles = 50000;
		
	}}
		// This runs before the touch strips assign the value, so a held right strip still reaches
		// the torque code as -1.5.
		if (vSbarValue>0.6f) vSbarValue=1;
	if (vSbarValue<-0.6f) vSbarValue=-1;
		// Traced: a tilt of 0.3 gives 0.6 and -0.7 gives -1. A tilt of 0.7 gives 1.4, because the
		// later x*2 assignment replaces the 1, and exactly 0.5 keeps the previous value.
		if (Input.acceleration.x<0.5f) vSbarValue1=Input.acceleration.x*2;
	if (Input.acceleration.x>0.5f) vSbarValue1=1;
		if (Input.acceleration.x>0.5f) vSbarValue1=Input.acceleration.x*2;
	if (Input.acceleration.x<-0.5f) vSbarValue1=-1;
	
	
	// Input.mousePosition counts pixels from the bottom-left, so this is the left strip and the
	// next test is the strip from x 450 rightward.
	if (new Rect (0, 0, 250, 660).Contains (Input.mousePosition)) 
	{
		if (Input.GetMouseButton(0))
	vSbarValue = 1;
		if (Input.GetMouseButtonUp(0)) vSbarValue=0;
	
	};
	if (new Rect (450, 0, 250, 1660).Contains (Input.mousePosition)) 
	{
		if (Input.GetMouseButton(0))
	vSbarValue=-1.5f;
		if (Input.GetMouseButtonUp(0)) vSbarValue=0;
	};
		// On release, steering centres unless tilt has pushed it to 1.1 or beyond in either
		// direction.
		if (Input.GetMouseButtonUp(0) )
		if (!(vSbarValue1>=1.1f)) 
		if (!(vSbarValue1<=-1.1f))
	vSbarValue1=0;

		// Traced: below about 14.4 m/s the value is capped at 0.022, at 20 m/s it is 0.002 +
		// 0.25/17 ≈ 0.0167, and at high speed it nears 0.002.
		slip1 = Mathf.Clamp(0.002f + 0.25f / (1+rigidbody.velocity.magnitude / 1.25f), 0.001f, 0.022f);	
		// WheelFrictionCurve is a struct, so it must be copied, changed and assigned back.
		WheelFrictionCurve rightFriction = FrontRightWheel.sidewaysFriction;
		rightFriction.stiffness=slip1;
		FrontRightWheel.sidewaysFriction = rightFriction;
		WheelFrictionCurve leftFriction = FrontLeftWheel.sidewaysFriction;
		leftFriction.stiffness=slip1;
		FrontLeftWheel.sidewaysFriction = leftFriction;
		// The centre of mass sinks with speed: 0.2 at rest, 0.7 at 10 m/s, and capped at 1.3 from
		// 22 m/s.
		mass_center = Mathf.Clamp(0.2f + rigidbody.velocity.magnitude / 20, 0.2f, 1.3f);
		var massPoint = rigidbody.centerOfMass;
		massPoint.y = -mass_center;
		rigidbody.centerOfMass = massPoint;
		
		// Drag grows linearly with speed; for example, 25 m/s gives 0.1.
		rigidbody.drag = rigidbody.velocity.magnitude / 250;
		// ShiftGears reads this value straight after, so it must be computed first.
		EngineRPM = ((BackLeftWheel.rpm + BackRightWheel.rpm)/2) * GearRatio[CurrentGear];
		
		ShiftGears();
			
			// The pitch is 1 at zero RPM and 2 at MaxEngineRPM.
			audio.pitch = Mathf.Abs(EngineRPM / MaxEngineRPM) + 1.0f;
		// Bands on speed times 3: below 5 the factor is 0.8, up to 120 it is 1.1, below 200 it is
		// 0.8, below 360×ThrottleFactor it is 0.67, and above that it is 0. Exactly 5 matches no
		// band and keeps last frame's torque. Example: torque 600, ratio 2, input 1,
		// ThrottleFactor 1 at 20 m/s gives 330 per wheel.
		if (rigidbody.velocity.magnitude*3<5) 
		{
		BackLeftWheel.motorTorque = EngineTorque / GearRatio[CurrentGear] * vSbarValue*0.8f *ThrottleFactor; 
			BackRightWheel.motorTorque = EngineTorque / GearRatio[CurrentGear]  * vSbarValue*0.8f *ThrottleFactor; 
		}
		if (rigidbody.velocity.magnitude*3>5) 
		if (rigidbody.velocity.magnitude*3<=120) 
		{
		BackLeftWheel.motorTorque = EngineTorque / GearRatio[CurrentGear] * vSbarValue*1.1f *ThrottleFactor; 
			BackRightWheel.motorTorque = EngineTorque / GearRatio[CurrentGear]  * vSbarValue*1.1f *ThrottleFactor; 
		}
		if (rigidbody.velocity.magnitude*3>120) 
		if (rigidbody.velocity.magnitude*3<200) 
		{
		BackLeftWheel.motorTorque = EngineTorque / GearRatio[CurrentGear] * vSbarValue*0.8f *ThrottleFactor; 
			BackRightWheel.motorTorque = EngineTorque / GearRatio[CurrentGear]  * vSbarValue*0.8f *ThrottleFactor; 
		}
		if (rigidbody.velocity.magnitude*3>=200) 
		if (rigidbody.velocity.magnitude*3<360*ThrottleFactor) 
		{
		BackLeftWheel.motorTorque = EngineTorque / GearRatio[CurrentGear] * vSbarValue*0.67f *ThrottleFactor; 
			BackRightWheel.motorTorque = EngineTorque / GearRatio[CurrentGear]  * vSbarValue*0.67f *ThrottleFactor; 
		}
	// With ThrottleFactor at 0.1 the cut-off is 36, so above 12 m/s the torque is zero.
	if (rigidbody.velocity.magnitude*3>360*ThrottleFactor) 
		{
		BackLeftWheel.motorTorque = EngineTorque / GearRatio[CurrentGear] * vSbarValue*0f *ThrottleFactor; 
			BackRightWheel.motorTorque = EngineTorque / GearRatio[CurrentGear]  * vSbarValue*0f *ThrottleFactor; 
		}
	// Small inputs use 15 degrees per unit and larger ones 45. For example, 0.05 gives
	// 0.75×SteerScale and 0.6 gives 27×SteerScale.
	if (vSbarValue1<0.1f && vSbarValue1>-0.1f)
	{
	FrontLeftWheel.steerAngle = 15*vSbarValue1*SteerScale;
		FrontRightWheel.steerAngle = 15*vSbarValue1*SteerScale;
	}
	else {
	FrontLeftWheel.steerAngle = 45*vSbarValue1*SteerScale;
		FrontRightWheel.steerAngle = 45*vSbarValue1*SteerScale;
	}
		}
		else
		{
		// Zeroing throttle and world-x velocity holds the car sideways during the countdown.
		vSbarValue=0;
		var halted = rigidbody.velocity;
		halted.x = 0;
		rigidbody.velocity = halted;
		}
	}
	
	/// <summary>
	/// Shifts only when EngineRPM leaves the Min–Max band. Going up, it takes the lowest index
	/// whose ratio brings left-rear rpm under the maximum; going down, it takes the highest index
	/// whose ratio lifts right-rear rpm over the minimum; if no index fits, the gear is kept.
	/// Example: with ratios {3,2,1}, a maximum of 3000 and a wheel at 1200 rpm in gear 0, the RPM
	/// is 3600; index 0 fails and index 1 gives 2400, so gear 1 is chosen.
	/// </summary>
	public void ShiftGears() 
	{ 
		var appropriateGear = CurrentGear;
		if (EngineRPM >= MaxEngineRPM) 
		{ 
			for(var i = 0;i<GearRatio.Length;i++) 
			{ 
				if(BackLeftWheel.rpm * GearRatio[i] < MaxEngineRPM) 
				{ 
				appropriateGear=i; 
				break; 
				} 
			} 
			CurrentGear = appropriateGear; 
		} 
		if (EngineRPM <= MinEngineRPM) 
		{ 
			for(var j=GearRatio.Length-1;j>=0;j--) 
			{ 
				if(BackRightWheel.rpm * GearRatio[j] > MinEngineRPM) 
				{ 
					appropriateGear=j; 
				break; 
				} 
			} 
			CurrentGear = appropriateGear; 
		} 
	} 
	
	void OnGUI()
	{
	GUI.backgroundColor = Color.clear;
		// Each countdown texture grows from zero to 200 by 100 over its second; for example, at
		// 4.5 s cuenta1 is drawn at 100 by 50. Before 2 s the Preparado label is shown instead.
		if (Time.timeSinceLevelLoad<5) 
		{
		if (Time.timeSinceLevelLoad<5) 
		if (Time.timeSinceLevelLoad>4) 
		GUI.Label(new Rect (225,155,200*(Time.timeSinceLevelLoad-4),100*(Time.timeSinceLevelLoad-4)),cuenta1,GUI.skin.button);
	
		if (Time.timeSinceLevelLoad<4) 
		if (Time.timeSinceLevelLoad>3) 
		GUI.Label(new Rect (225,155,200*(Time.timeSinceLevelLoad-3),100*(Time.timeSinceLevelLoad-3)),cuenta2,GUI.skin.button);
		if (Time.timeSinceLevelLoad<3) 
	if (Time.timeSinceLevelLoad>2) 
		GUI.Label(new Rect (225,155,200*(Time.timeSinceLevelLoad-2),100*(Time.timeSinceLevelLoad-2)),cuenta3,GUI.skin.button);
		GUI.color = Color.yellow;
	if (Time.timeSinceLevelLoad<2) 
	if (Time.timeSinceLevelLoad>0) 
	GUI.Label(new Rect (225,155,200,100),"Preparado", GUI.skin.button);}
	if (Time.timeSinceLevelLoad>5) 
	if (Time.timeSinceLevelLoad<8) 
	{
	GUI.backgroundColor = Color.clear;
		
		 GUI.color = Color.yellow;
		GUI.Label(new Rect (225,155,200,100),"CORRE", GUI.skin.button);
	}
	var elapsed = System.Math.Round(Time.timeSinceLevelLoad,2);
	GUI.Label(new Rect (375,5,100,300),elapsed.ToString()+" Seg");
		// OnGUI runs once per GUI event, often several times a frame, so this decrement repeats on
		// top of the one in Update.
		if (ThrottleFactor==0) 
	{
		
		var pressedVelocity = rigidbody.velocity;
		pressedVelocity.y = -32;
		rigidbody.velocity = pressedVelocity;
		if (SpeedKmh>1) SpeedKmh-=2;
		if (SpeedKmh<1) SpeedKmh=0;
	}
	else SpeedKmh = (int) (rigidbody.velocity.magnitude * 2.63f);
	if (RaceResult==4) 
	if (Time.timeSinceLevelLoad>0) 
	{
	GUI.backgroundColor = Color.clear;
		GUI.color = Color.yellow;
				GUI.Label(new Rect (145,155,200,100),"HAS GANADO", GUI.skin.button);
				GUI.color = Color.white;
				GUI.DrawTexture(new Rect (425,55,130,260),copa);
				// Below 100 s strellas3 is drawn, from 100 to 120 s strellas2, and above 120 s
				// strellas.
				if (Time.timeSinceLevelLoad<120)
		if (Time.timeSinceLevelLoad>100) 
			GUI.DrawTexture(new Rect (145,65,180,60),strellas2);
		if (Time.timeSinceLevelLoad<100) 
			GUI.DrawTexture(new Rect (145,65,180,60),strellas3);
			if (Time.timeSinceLevelLoad>120) 
			GUI.DrawTexture(new Rect (145,65,180,60),strellas);
	}
	GUI.Label(new Rect (325,5,100,300),SpeedKmh.ToString()+" Km/h");
		GUI.DrawTexture(new Rect (448,0,152,120),gauge);
		// The needle sits at 50 degrees at rest and 92 at 20 m/s. RotateAroundPivot changes
		// GUI.matrix for everything drawn after it, so the needle must stay last.
		var needleAngle = rigidbody.velocity.magnitude*2.1f+50;
		GUIUtility.RotateAroundPivot(needleAngle,new Vector2(525,65));
		GUI.DrawTexture(new Rect (525,65,3,50),aguja);
}
	
	/// <summary>
	/// Sizes the wheel array for every front and rear wheel and looks up the SoundController on
	/// this object.
	/// </summary>
	void Main ()
	{
		wheels = new Wheel[frontWheels.Length + rearWheels.Length];
		sound = (SoundController) transform.GetComponent(typeof(SoundController));
	}
}
