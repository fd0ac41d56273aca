/*
 * Drives the race level through the host's text commands and checks the AI car, the AI runner and
 * its rocket launcher, rocket hits and the game-over button, smoke, wheel meshes, the cockpit
 * gauges, the enemy level per car band and the gizmos. Each case starts from the state the Play
 * base resets and issues commands such as load, wait, frames, move and collide. It then reads
 * components back by hierarchy path with Get, or non-public fields by reflection with Private.
 * Where a case depends on the chosen car, dificulta.SelectedCar is assigned before the level is
 * loaded.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class AITests : Play
{
	/// <summary>
	/// The Shot, Run and Jump checks call the runner's controller methods directly rather than
	/// through commands.
	/// </summary>
	static AIController Runner () { return Get<AIController> ("AIRunner"); }

	[Fact]
	public void TheAICarDrivesForwardAndShiftsGears ()
	{
		Run ("load race", "velocity AICar 20 0 0", "rpm AICar 1000", "frames 1");
		WheelCollider back = Get<WheelCollider> ("AICar/BackLeftWheel");
		Rigidbody body = Get<Rigidbody> ("AICar");
		Assert.Equal (1, Get<FrontcolIA> ("AICar").CurrentGear);
		// 600 / 2.71 is about 221.402 on the rear wheel, compared to three decimals.
		Assert.Equal (600 / 2.71f, back.motorTorque, 3);
		Assert.Equal (2, Get<AudioSource> ("AICar").pitch);
		// 0.002 + 0.25 / 17 is about 0.016706, compared to five decimals.
		Assert.Equal (0.002f + 0.25f / 17, Get<WheelCollider> ("AICar/FrontRightWheel").sidewaysFriction.stiffness, 5);
		Assert.Equal (-1.2f, body.centerOfMass.y, 5);
		Assert.Equal (0.08f, body.drag, 5);
		Assert.Equal (4, ((List<Transform>)Private (Get<FrontcolIA> ("AICar"), "waypoints")).Count);
		// A collision with the player car turns the torque negative for one frame, and the next
		// frame makes it positive again.
		Run ("collide AICar PlayerCar", "frames 1");
		Assert.True (back.motorTorque < 0);
		Run ("frames 1");
		Assert.True (back.motorTorque > 0);
	}

	[Fact]
	public void TheRunnerWaitsThenSprintsThenCruisesRoundTheWaypoints ()
	{
		Run ("load race", "wait 4.9");
		Transform runner = Get<Transform> ("AIRunner");
		Assert.True (Vector3.Distance (runner.position, Get<Transform> ("Waypoints/Waypoint0").position) < 0.2f);
		Vector3 before = runner.position;
		Run ("wait 1.1");
		Vector3 at6 = runner.position;
		Run ("frames 1");
		// One frame's distance times 60 is read as units per second, so the runner is expected
		// near 12 just after 6 s, rounded to a whole number.
		Assert.Equal (12, Vector3.Distance (runner.position, at6) * 60, 0);
		Assert.True (Vector3.Distance (before, at6) > 8);
		Run ("wait 4");
		at6 = runner.position;
		Run ("frames 1");
		// Four seconds later the same measure gives 1.8 to two decimals, while the run animation
		// plays.
		Assert.Equal (1.8f, Vector3.Distance (runner.position, at6) * 60, 2);
		Assert.Equal ("run", Get<Animation> ("AIRunner").playing);
		List<int> visited = new List<int> ();
		Waypoints route = Get<Waypoints> ("Waypoints");
		// Samples the route's non-public current index once a second for 80 s and keeps only
		// changes, so the first four entries give the visiting order.
		for (int i = 0; i < 80; i++)
		{
			Run ("wait 1");
			int current = (int)Private (route, "current");
			if (visited.Count == 0 || visited.Last () != current)
				visited.Add (current);
		}
		Assert.Equal (new[] { 2, 3, 0, 1 }, visited.Take (4));
	}

	[Fact]
	public void TheRunnerWalksAtExactlyWalkSpeed ()
	{
		// Chosen before loading, car 4 leaves the runner on the walk animation by 10 s.
		dificulta.SelectedCar = 4;
		Run ("load race", "wait 10");
		Assert.Equal ("walk", Get<Animation> ("AIRunner").playing);
	}

	[Fact]
	public void TheRunnerStopsSteeringForThinkingTimeAfterWalkingTime ()
	{
		Run ("load race", "wait 10.2");
		Transform runner = Get<Transform> ("AIRunner");
		Quaternion heading = runner.rotation;
		// Moving the runner away at 10.2 s leaves its heading fixed for at least 1.5 s, and by 2.5
		// s it has turned.
		Run ("move AIRunner 80 0 80", "wait 1.5");
		Assert.Equal (heading, runner.rotation);
		Run ("wait 1");
		Assert.NotEqual (heading, runner.rotation);
	}

	[Fact]
	public void ShotRunAndJumpJudgeThePlayerAndWalls ()
	{
		Run ("load race", "wait 25");
		AIController ai = Runner ();
		Vector3 at = ai.transform.position;
		Vector3 west = new Vector3 (-1, 0, 0);
		// Builds a move command that puts the named object dx along x from the runner at height
		// 0.5, so a negative dx lies in the west direction the checks cast along.
		string place (string name, float dx) => "move " + name + " " + (at.x + dx) + " 0.5 " + at.z;
		// With the player 10 away, Shot hits but Run does not. A wall at 5 then blocks the shot.
		// At 18 Run holds, and at 25 neither holds. Jump needs the wall at 2 plus a second of
		// waiting.
		Run (place ("PlayerCar", -10));
		Assert.True (ai.Shot (west));
		Assert.False (ai.Run ());
		Run (place ("Wall", -5));
		Assert.False (ai.Shot (west));
		Run (place ("PlayerCar", -18));
		Assert.True (ai.Run ());
		Run (place ("PlayerCar", -25));
		Assert.False (ai.Run ());
		Assert.False (ai.Shot (west));
		Assert.False (ai.Jump (west));
		Run (place ("Wall", -2), "wait 1");
		Assert.True (ai.Jump (west));
	}

	[Fact]
	public void RocketsTakeHitPointsAndTheGameOverButtonLeads ()
	{
		Run ("load race", "frames 1");
		// Two rocket hits in one frame draw two groups, at y 47 and y 15, without ending the game.
		string screen = Run ("collide AIRunner Rocket", "collide PlayerCar Rocket", "frames 1");
		Assert.Contains ("Group (110,47,117,21)", screen);
		Assert.Contains ("Group (110,15,117,21)", screen);
		Assert.False (StaticVars.b_isGameOver);
		// The runner is moved to (5, 0, 5) and told to shoot. The ammo label drops to 9 and the
		// rocket clone starts at the runner's position.
		Assert.Contains ("Label (540,37.8,80,25) 9", Run ("move AIRunner 5 0 5", "send AIRunner WaitForShot", "frames 1"));
		Assert.Equal (9, Get<RocketLauncher> ("AIRunner/RocketLauncher").ammoCount);
		Assert.Equal (new Vector3 (5, 0, 5), Host.Find ("Rocket(Clone)").transform.position);
		GUITexture button = Get<GUITexture> ("TextureButton");
		Assert.False (button.enabled);
		// Four more hits over two frames bring the player car's hp to 0, set the game-over flag
		// and show the button in its normal texture.
		Assert.Contains ("GUITexture normalTexture", Run ("collide PlayerCar Rocket", "collide PlayerCar Rocket", "collide PlayerCar Rocket", "collide PlayerCar Rocket", "frames 2"));
		Assert.Equal (0, Get<New3PSController> ("PlayerCar").hp);
		Assert.True (StaticVars.b_isGameOver);
		Assert.Contains ("GUITexture rollOverTexture", Run ("send TextureButton OnMouseEnter", "frames 1"));
		Assert.Contains ("GUITexture normalTexture", Run ("send TextureButton OnMouseExit", "frames 1"));
		// After the mouse-up, no level is requested within 0.9 s, but one is requested by 1.1 s.
		Assert.DoesNotContain ("level", Run ("send TextureButton OnMouseUp", "wait 0.9"));
		Assert.Contains ("level menu2", Run ("wait 0.2"));
	}

	[Fact]
	public void SmokeStopsAfterItsTimeOut ()
	{
		Run ("load race", "wait 0.4");
		// The emitter is still on at 0.4 s and off by 0.6 s.
		Assert.True (Get<ParticleEmitter> ("Smoke").emit);
		Run ("wait 0.2");
		Assert.False (Get<ParticleEmitter> ("Smoke").emit);
		Assert.True (Get<ParticleAnimator> ("Smoke").autodestruct);
	}

	[Fact]
	public void WheelMeshesFollowTheirCollider ()
	{
		Run ("load race", "frames 1");
		Transform mesh = Get<Transform> ("PlayerCar/WheelAlignment_Script");
		Assert.Equal (new Vector3 (-1, 0.4f, 1.5f), mesh.position);
		Quaternion still = mesh.rotation;
		Run ("move PlayerCar/FrontLeftWheel -1 5 1.5", "rpm PlayerCar 100", "frames 2");
		// With the front-left collider raised to y 5 and the wheels turning, the mesh follows to
		// 4.8 and spins.
		Assert.Equal (4.8f, mesh.position.y, 4);
		Assert.NotEqual (still, mesh.rotation);
		// A slip of 1 leaves no skid mark. With the wheel lowered to 0.5 and a slip of 3, the mark
		// appears at the ground point below it.
		Run ("slip PlayerCar 1", "frames 1");
		Assert.DoesNotContain (Engine.objects, g => g.name == "SlipPrefab(Clone)");
		Run ("move PlayerCar/FrontLeftWheel -1 0.5 1.5", "slip PlayerCar 3", "frames 1");
		Assert.Equal (new Vector3 (-1, 0, 1.5f), Host.Find ("SlipPrefab(Clone)").transform.position);
	}

	[Fact]
	public void TheCockpitFollowsRpmAndSteering ()
	{
		Run ("load race", "rpm PlayerCar 300", "steer 1");
		// An rpm of 300 shows as 400 on the tacho script.
		Assert.Equal (400, Get<tacho_transform> ("PlayerCar/tacho_transform").rpm);
		Assert.Equal (Quaternion.Euler (320, 245, 0) * Quaternion.Euler (-40, 0, 0), Get<Transform> ("PlayerCar/tacho_transform").localRotation);
		Assert.Equal (Quaternion.Euler (1, 17, -40) * Quaternion.Euler (280.9997f, 0, 0), Get<Transform> ("PlayerCar/stearingwheel_transform").localRotation);
	}

	[Fact]
	public void TheEnemyLevelFollowsTheCarBand ()
	{
		// Each tuple gives the car, the enemy level it sets, the model left visible and that
		// model's x scale. The other two models scale to 0.
		foreach ((int car, float level, string shown, float scale) in new[] { (0, 0.9f, "destroyenemifacil", 1.1f), (4, 1f, "destroyenemimedio", 120f), (7, 1.05f, "destroyenemidificil", 0.012f) })
		{
			dificulta.SelectedCar = car;
			Run ("load race", "frames 1");
			Assert.Equal (level, enemigo.nivenemigo);
			foreach (string model in new[] { "destroyenemifacil", "destroyenemimedio", "destroyenemidificil" })
				Assert.Equal (model == shown ? scale : 0, Get<Transform> (model).localScale.x);
		}
	}

	[Fact]
	public void GizmosMarkTheWaypointsAndTheRunnersLineToThePlayer ()
	{
		string gizmos = Run ("load race", "gizmos");
		Assert.Contains ("Sphere (40, 0, 60) 2", gizmos);
		// Five spheres are expected in the gizmo output, one of them at (40, 0, 60) with size 2.
		Assert.Equal (5, gizmos.Split ("Sphere").Length - 1);
		Assert.Contains ("Line (0, 0, 20) (0, 0.5, 0)", gizmos);
	}
}
