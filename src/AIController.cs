/*
 * Drives a CharacterController along a Waypoints route. Each Update chooses a heading: toward the
 * player while b_isRun is set, otherwise along the route with stop-and-go pauses. It then smooths
 * the heading, adds gravity, moves the character and cross-fades an animation to match. Forward
 * speed follows a schedule based on time since level load, scaled by the static dificultad. Shot
 * and Run are queries that set b_isAiming and b_isRun, which Update reads; while aiming, only
 * vertical movement happens. The static TimeLimitReached is checked by both Update and OnGUI to
 * pause time after 40 s.
 */
using UnityEngine;
using System.Collections;

[RequireComponent (typeof (CharacterController))]
public class AIController : MonoBehaviour 
{
	public Waypoints wayPoint;
	public RocketLauncher rocketLauncher;
	public Transform player;
	public Animation _animation;
	
	public AnimationClip idleAnimation;
	public AnimationClip walkAnimation;
	public AnimationClip runAnimation;
	public AnimationClip shotAnimation;
	
	public float walkAnimationSpeed = 1.5f;
	public float idleAnimationSpeed = 1.0f;
	public float runAnimationSpeed = 2.0f;
	public float shotAnimationSpeed = 0.5f;

	public int  runSpeed = 6;			// run speed
	public int walkSpeed =2;			//walk speed
	
	public static float dificultad;
	public static int TimeLimitReached;
	
	public float jumpSpeed = 8.0f;		//jump speed
	public float gravity = 20.0f;		//gravity

	public float shotRange = 15.0f;		//enermy shot range
	public float getPlayerRange = 5.0f;		//enermy get player range
	public float waypointDistance =5.0f;
	public float walkingTime =4.0f;
	public float thinkingTime = 2.0f;
	public float aiHP = 100;
	public static Vector3 inicio;
	private float aiMaxHP;
		
	//AI character
	private CharacterController controller;			//CharacterController
	private CollisionFlags c_collisionFlags;		//CollisionFlags

	private float f_verticalSpeed;
	private float f_moveSpeed;
	private Vector3 v3_moveDirection = Vector3.zero;

	private bool b_isRun;
	private bool b_isAiming;
	private bool b_isJumping;
	private bool b_isStop;
	private bool b_isPrepare;
	private bool b_isShot;
	
	private Quaternion q_currentRotation;	//character roation
	private Quaternion q_rot;		//rotation buffer
	
	private float f_rotateSpeed = 1.0f;
	
	/// <summary>
	/// Start of the current walk or stop phase in IsThinking; Awake seeds it, so the first walk
	/// phase lasts a full walkingTime.
	/// </summary>
	private float f_lastTime;		//last time
	private float f_inAirTime;		//in air time
	private float f_inAirStartTime;		//in air startTime
	
	#region Awake
	public virtual void Awake ()
	{
		controller = GetComponent (typeof (CharacterController)) as CharacterController;
		b_isRun = false;
		b_isAiming = false;
		b_isJumping = false;
		c_collisionFlags = CollisionFlags.Below;
		f_lastTime = Time.time;
		b_isStop = false;
		aiMaxHP = aiHP;
		//animation setting
		_animation[walkAnimation.name].speed = walkAnimationSpeed;
		_animation[walkAnimation.name].wrapMode = WrapMode.Loop;
		_animation[runAnimation.name].speed = runAnimationSpeed;
		_animation[runAnimation.name].wrapMode = WrapMode.Loop;
		_animation[idleAnimation.name].speed = idleAnimationSpeed;
		_animation[idleAnimation.name].wrapMode = WrapMode.Loop;
	}
	#endregion

	#region Start
	public virtual void Start ()
	{
		Time.timeScale = 1;
		TimeLimitReached=0;
		// The static keeps its value across scene loads, and only the default zero is replaced, so
		// the start windows in Update do not shrink to zero length.
		if (dificultad==0) dificultad = 1;
		
	}
	#endregion
	
	#region Update
	public virtual void Update ()
	{	if (PlayerCar_Script.RaceResult == 4){
		f_moveSpeed = 0;
		f_verticalSpeed=-1.0f;
		} else{
		
			// With timeScale at 0, deltaTime is 0, so the Move calls below no longer displace
			// anything.
			if (TimeLimitReached==1 && Time.timeSinceLevelLoad > 40 ){
				Time.timeScale = 0;
			}
		
		// With dificultad 1, for the first 5 s the character is held at StartPosition at speed 0.
		// From 5 to 9 s the speed is elapsed seconds times 2, so 7 s gives 14. After 9 s it is
		// walkSpeed times dificultad times enemigo.nivenemigo. With dificultad 2 the windows end
		// at 10 and 18 s.
		if (Time.timeSinceLevelLoad<9*dificultad){
			
			if (Time.timeSinceLevelLoad<5*dificultad){
			
				transform.position = wayPoint.StartPosition ();
				f_verticalSpeed=-1.0f;
				f_moveSpeed = 0;
				}
			else f_moveSpeed=Time.timeSinceLevelLoad*2;
			}
		else f_moveSpeed = walkSpeed*dificultad*enemigo.nivenemigo;
		
		// Moving beyond waypointDistance cancels both chasing and aiming, sending the character
		// back to its route this frame.
		if (wayPoint.AwayFromWaypoint (transform, waypointDistance)){
			
			b_isAiming = false;
			b_isRun = false;
		}
		
		if (!b_isAiming)
		{
			Vector3 v3_destination;
			
			if (b_isRun)
			{
				v3_destination = wayPoint.GetDirectionToPlayer (transform, player);
			}
			else
			{
				// Stop-and-go pauses apply when thinkingTime is above 0. A zero destination keeps
				// the current heading.
				if (thinkingTime > 0)
				{
					if (!IsThinking ())
						v3_destination = wayPoint.GetDirection (transform);
					else
						v3_destination = Vector3.zero;
				}
				else
					v3_destination = wayPoint.GetDirection (transform);
			}
			
			if (v3_destination != Vector3.zero)
			{
				// The heading moves 2 * deltaTime of the way toward the target each frame and is
				// then re-normalized, so turns are gradual.
				v3_moveDirection = Vector3.Slerp (v3_moveDirection, v3_destination, 2 * Time.deltaTime);
				v3_moveDirection = v3_moveDirection.normalized;
			}
			
			// The flags come from the previous frame's Move, so grounding is one frame behind.
			if (IsGrounded ())
			{
				f_verticalSpeed = 0;
				b_isJumping = false;
				f_inAirTime = 0;
				f_inAirStartTime = Time.time;
			}	
			else
			{
				// Fall speed grows every airborne frame; with gravity 20 it reaches -10 after half
				// a second.
				f_verticalSpeed -= gravity * Time.deltaTime;
				f_inAirTime = Time.time - f_inAirStartTime;
			}
			
			//movement
			Vector3 v3_speed = v3_moveDirection * f_moveSpeed + new Vector3 (0, f_verticalSpeed, 0);
						
			v3_speed *= Time.deltaTime;
			
			b_isPrepare = false;

			//play animation
			if (v3_moveDirection != Vector3.zero)
			{
				
				// The walk clip plays only when the speed equals walkSpeed exactly; any other
				// non-zero heading plays the run clip.
				if (f_moveSpeed == walkSpeed)
					_animation.CrossFade (walkAnimation.name);
				else
					_animation.CrossFade (runAnimation.name);
			}	
			else
				_animation.CrossFade (idleAnimation.name);
			
			c_collisionFlags = controller.Move (v3_speed);
			
			if (v3_moveDirection != Vector3.zero && !b_isAiming)
				transform.rotation = Quaternion.LookRotation (v3_moveDirection);
		}
		else
		{
			// Aiming branch: the character stays in place apart from falling and keeps facing its
			// last heading.
			v3_moveDirection = v3_moveDirection.normalized;
			
			//gravity
			if (IsGrounded ())
			{
				f_verticalSpeed = 0;
				b_isJumping = false;
				f_inAirTime = 0;
				f_inAirStartTime = Time.time;
			}	
			else
			{
				f_verticalSpeed -= gravity * Time.deltaTime;
				f_inAirTime = Time.time - f_inAirStartTime;
			}
			
			//movement
			Vector3 v3_speed = new Vector3 (0, f_verticalSpeed, 0);
			
			v3_speed *= Time.deltaTime;
			
			c_collisionFlags = controller.Move (new Vector3 (0, v3_speed.y, 0));
			
			transform.rotation = Quaternion.LookRotation (v3_moveDirection);
		}
		}
	}
	#endregion
	
	#region IsGrounded
	/**
	*@return is grounded
	*/
	public virtual bool IsGrounded ()
	{
		return (c_collisionFlags & CollisionFlags.Below) != 0;
	}
	#endregion
	
	#region OnCollisionEnter
	/**
	*detect collision
	*@param col collision
	*/
	public virtual void OnCollisionEnter (Collision col)
	{
		if (!StaticVars.b_isGameOver && col.transform.tag == "Rocket")
		{
			Rocket rocket = (Rocket)col.gameObject.GetComponent (typeof (Rocket));
			float damage = rocket.getDamage ();
			// HP is clamped between 0 and the starting value: 30 damage at 100 leaves 70, and 150
			// damage at 20 leaves 0.
			aiHP = Mathf.Clamp (aiHP - damage, 0, aiMaxHP);
		}
	}
	#endregion
	
	#region GetHpPercent
	/**
	*@return the hp percentage
	*/
	public virtual float GetHpPercent ()
	{
		return aiHP / aiMaxHP;
	}
	#endregion
	
	#region Shot
	/**
	*enemy shot
	*@param direction direction
	*/
	public virtual bool Shot (Vector3 direction)
	{
		RaycastHit hit = new RaycastHit();
		
		//shot judgment
		b_isAiming = false;
		// The ray is cast only when the player is within shotRange. It tests the first collider
		// along direction, which need not be the player, and rejects only Wall-tagged hits. The
		// result stays in b_isAiming for Update.
		if (Vector3.Distance (transform.position, player.position) <= shotRange && Physics.Raycast (transform.position, direction, out hit, shotRange) && hit.transform.tag != "Wall")
		{
			b_isAiming = true;
		}
			return b_isAiming;
	}
	#endregion
	
	#region Jump
	/**
	*enemy jump
	*@param direction direction
	*/
	public virtual bool Jump (Vector3 direction)
	{
		bool isJump = false;
		
		RaycastHit hit = new RaycastHit();
		
		// Builds the capsule axis from the controller's centre and height: point_1 at the bottom,
		// point_2 one height above it, then casts with radius 0.1.
		Vector3 point_1 = transform.position + controller.center + Vector3.up * (-controller.height * 0.5F);
		Vector3 point_2 = point_1 + Vector3.up * controller.height;
		
		//jump judgment
		if (Physics.CapsuleCast (point_1, point_2, 0.1F, direction, out hit))
		{
			// A jump is reported only when the last Move touched something at the side and the
			// cast hits a Wall-tagged collider.
			if ((c_collisionFlags & CollisionFlags.Sides) != 0 && hit.transform.tag == "Wall")
				isJump = true;
		}
		
		return isJump;
	}
	#endregion
	
	#region Run
	/**
	*enemy run
	*/
	public virtual bool Run ()
	{
		b_isRun = false;

		// True only between shotRange and shotRange plus getPlayerRange, which is 15 to 20 with
		// the defaults.
		if ((Vector3.Distance (transform.position, player.position) <= getPlayerRange + shotRange) && Vector3.Distance (transform.position, player.position) > shotRange)
			b_isRun = true;

		return b_isRun;
	}
	#endregion
	
	#region IsThinking
	/**
	*judge whether enemy is thinking
	*@return thinking
	*/
	public virtual bool IsThinking ()
	{
		// Alternates between walking for walkingTime and stopping for thinkingTime, flipping when
		// the current phase runs out. With the defaults it walks 4 s, then stops 2 s, and returns
		// true while stopped.
		float time;
		if (b_isStop)
			time = thinkingTime;
		else
			time = walkingTime;
		
		if (Time.time >= f_lastTime + time)
		{
			if (b_isStop)
				b_isStop = false;
			else
				b_isStop = true;
			f_lastTime = Time.time;
		}
		return b_isStop;
	}
	#endregion
	
	#region WaitForShot
	/**
	*wait for shot
	*/
	protected virtual IEnumerator WaitForShot ()
	{
		_animation[shotAnimation.name].speed = shotAnimationSpeed;
		_animation[shotAnimation.name].wrapMode = WrapMode.ClampForever;
		// PlayNow starts the clip at once. Fire is broadcast to this object and its children with
		// the clip length, and b_isShot clears once that length has passed.
		_animation.PlayQueued (shotAnimation.name, QueueMode.PlayNow);
		
		//rocket generate
		BroadcastMessage ("Fire", shotAnimation.length);
		
		yield return new WaitForSeconds (shotAnimation.length);
		b_isShot = false;
	}
	#endregion
	
	#region WaitForPrepare
	/**
	*prepare for shot
	*/
	protected virtual IEnumerator WaitForPrepare ()
	{
		_animation[shotAnimation.name].speed = shotAnimationSpeed * 2;
		_animation[shotAnimation.name].wrapMode = WrapMode.ClampForever;
		_animation.CrossFade (shotAnimation.name, 0.6f);
		b_isPrepare = true;
		// The returned enumerator is empty, so a coroutine started on it ends immediately after
		// setting the clip up.
		return new ArrayList ().GetEnumerator ();
	}
	#endregion
	
	#region OnDrawGizmos
	public virtual void OnDrawGizmos ()
	{
		if (player != null)
		{
			Gizmos.color = Color.blue;
			Gizmos.DrawLine (transform.position, player.position);
	
		}
	}
	#endregion
	
		#region OnGUI
	public virtual void OnGUI ()
	{
	
			// Once TimeLimitReached is 1 and more than 40 s have passed, the label is drawn on
			// every GUI pass and time stays paused.
			if (TimeLimitReached==1 &&  Time.timeSinceLevelLoad > 40 ){
				GUI.backgroundColor=Color.clear;
				GUI.color=Color.yellow;
				GUI.Label(new Rect(225,155,200,100),"HAS PERDIDO",GUI.skin.button);
				Time.timeScale = 0;
			}


	}
	#endregion
}
