/*
 * Plays the race level through the Race helper, driving it with triggers, touches, tilt, velocity
 * and rpm commands. It checks the countdown and HUD, torque and steering bands, gears, lap order,
 * results and stars, series saving, speed zones, stuck and flip handling, and the loss screens.
 * Static fields such as dificulta.SelectedCar are read when a zone trigger fires, so changing them
 * mid-race takes effect.
 */
using UnityEngine;
using Xunit;

public class RaceTests : Play
{
	/// <summary>
	/// Crossing the finish, then checkpoint one, then checkpoint two, then the finish again counts
	/// as a complete lap.
	/// </summary>
	static readonly string[] Win = { "trigger RaceFinishTrigger PlayerCar", "trigger RaceCheckpointOne PlayerCar", "trigger RaceCheckpointTwo PlayerCar", "trigger RaceFinishTrigger PlayerCar" };

	static string Race (string series = "")
	{
		// The car menu sets the player car's handling (car 0: 0.8 and 0.8).
		return Run ("load menu2", "frames 1", "load race " + series, "frames 1");
	}

	static string Lap () { return Run (Win); }

	[Fact]
	public void TheCountdownLeadsToTheRaceHud ()
	{
		Assert.Contains ("Label (225,155,200,100) Preparado", Race ());
		Assert.Contains ("cuenta3", Run ("wait 2.5"));
		Assert.Contains ("cuenta2", Run ("wait 1"));
		Assert.Contains ("cuenta1", Run ("wait 1"));
		string hud = Run ("wait 1", "velocity PlayerCar 10 0 0", "frames 1");
		Assert.Contains ("Label (225,155,200,100) CORRE", hud);
		Assert.Contains ("Label (375,5,100,300) 5.53 Seg", hud);
		Assert.Contains ("Label (325,5,100,300) 26 Km/h", hud);
		Assert.Contains ("DrawTexture (448,0,152,120) gauge", hud);
		Assert.Contains ("Rotate 71 around 525,65\nDrawTexture (525,65,3,50) aguja", hud);
	}

	[Fact]
	public void TouchDrivesTheRearWheelsAndTiltSteersTheFront ()
	{
		Race ();
		WheelCollider back = Get<WheelCollider> ("PlayerCar/BackLeftWheel"), front = Get<WheelCollider> ("PlayerCar/FrontLeftWheel");
		// Just before 5 s a touch gives no torque; 0.1 s later it gives 600 / 4.31 × 0.8 × 0.8,
		// about 89.10.
		Run ("wait 4.9", "touch 100 100");
		Assert.Equal (0, back.motorTorque);
		Run ("wait 0.1");
		Assert.Equal (600 / 4.31f * 0.8f * 0.8f, back.motorTorque, 3);
		// A touch at (500, 100) reverses at -1.5 times that torque, and tilt 0.3 steers 45 × 0.6 ×
		// 0.8 = 21.6 degrees.
		Run ("release", "touch 500 100");
		Assert.Equal (600 / 4.31f * -1.5f * 0.8f * 0.8f, back.motorTorque, 3);
		Run ("tilt 0.3");
		Assert.Equal (45 * 0.6f * 0.8f, front.steerAngle, 3);
		Run ("velocity PlayerCar 20 0 0", "rpm PlayerCar 100", "frames 1");
		Rigidbody body = Get<Rigidbody> ("PlayerCar");
		Assert.Equal (0.002f + 0.25f / 17, front.sidewaysFriction.stiffness, 5);
		Assert.Equal (-1.2f, body.centerOfMass.y, 5);
		Assert.Equal (0.08f, body.drag, 5);
		// 431 / 3000 + 1 is about 1.1437, compared to four decimals.
		Assert.Equal (431 / 3000f + 1, Get<AudioSource> ("PlayerCar").pitch, 4);
	}

	[Fact]
	public void TorqueFollowsTheSpeedBands ()
	{
		Race ();
		Run ("wait 5", "touch 100 100");
		WheelCollider back = Get<WheelCollider> ("PlayerCar/BackLeftWheel");
		// Each tuple is a speed along x and the band expected at it, and at 100 the torque falls
		// to 0.
		foreach ((float speed, float band) in new[] { (1f, 0.8f), (10f, 1.1f), (50f, 0.8f), (70f, 0.67f), (100f, 0f) })
		{
			Run ("velocity PlayerCar " + speed + " 0 0", "frames 1");
			Assert.Equal (600 / 4.31f * band * 0.8f, back.motorTorque, 3);
		}
	}

	[Fact]
	public void TiltSteersByBand ()
	{
		Race ();
		Run ("wait 5");
		WheelCollider front = Get<WheelCollider> ("PlayerCar/FrontRightWheel");
		// Tilt 0.04 gives 15 × 0.08 = 1.2, 0.05 jumps to 45 × 0.1 = 4.5, 0.8 gives 72 and -0.7
		// gives -45. Each is then scaled by 0.8.
		foreach ((string tilt, float angle) in new[] { ("0.04", 15 * 0.08f), ("0.05", 45 * 0.1f), ("0.8", 45 * 1.6f), ("-0.7", -45f) })
		{
			Run ("tilt " + tilt);
			Assert.Equal (angle * 0.8f, front.steerAngle, 3);
		}
	}

	[Fact]
	public void GearsShiftUpAndDownWithRpm ()
	{
		Race ();
		PlayerCar_Script car = Get<PlayerCar_Script> ("PlayerCar");
		// An rpm of 2000 selects gear 3, and dropping to 400 returns to gear 1.
		Run ("wait 5", "rpm PlayerCar 2000", "frames 1");
		Assert.Equal (3, car.CurrentGear);
		Run ("rpm PlayerCar 400", "frames 1");
		Assert.Equal (1, car.CurrentGear);
	}

	[Fact]
	public void CrossingTheLineAfterBothCheckpointsWins ()
	{
		Race ();
		Lap ();
		Assert.Equal (4, PlayerCar_Script.RaceResult);
		Vector3 runner = Get<Transform> ("AIRunner").position;
		string screen = Run ("wait 20");
		Assert.Contains ("Label (145,155,200,100) HAS GANADO", screen);
		Assert.Contains ("DrawTexture (425,55,130,260) copa", screen);
		Assert.Contains ("DrawTexture (145,65,180,60) strellas3", screen);
		// The runner's x stays the same for the 20 s after the win.
		Assert.Equal (runner.x, Get<Transform> ("AIRunner").position.x);
		Run ("wait 19.9");
		// Between 39.9 s and 40.1 s more, maxParticles goes from 0 to 50000 and the throttle
		// factor from 0.8 to 0.1.
		Assert.Equal (0, Get<ParticleSystem> ("PlayerCar").maxParticles);
		Assert.Equal (0.8f, PlayerCar_Script.ThrottleFactor);
		Run ("wait 0.2");
		Assert.Equal (50000, Get<ParticleSystem> ("PlayerCar").maxParticles);
		Assert.Equal (0.1f, PlayerCar_Script.ThrottleFactor);
	}

	[Fact]
	public void CheckpointsOutOfOrderDoNotWin ()
	{
		Race ();
		// Reaching checkpoint one before the first finish crossing leaves RaceResult at 1 and
		// shows no win.
		Run ("trigger RaceCheckpointOne PlayerCar", "trigger RaceFinishTrigger PlayerCar", "trigger RaceCheckpointTwo PlayerCar", "trigger RaceFinishTrigger PlayerCar");
		Assert.Equal (1, PlayerCar_Script.RaceResult);
		Assert.DoesNotContain ("HAS GANADO", Run ("frames 1"));
	}

	[Fact]
	public void StarsGoDownWithTheWinningTime ()
	{
		Race ();
		Assert.Contains ("strellas2", Run ("wait 101") + Lap () + Run ("frames 1").Replace ("strellas3", ""));
		// The newline keeps strellas2 and strellas3 from matching the plain star texture.
		Assert.Contains ("DrawTexture (145,65,180,60) strellas\n", Run ("wait 20"));
	}

	[Fact]
	public void TheAICarCrossingTheLineLosesAfterFortySeconds ()
	{
		Race ();
		// The loss screen and a timeScale of 0 come between 39 s and 40.5 s after the AI car
		// crosses the line.
		Assert.DoesNotContain ("HAS PERDIDO", Run ("trigger RaceFinishTrigger AICar", "wait 39"));
		Assert.Equal (1, Time.timeScale);
		Assert.Contains ("Label (225,155,200,100) HAS PERDIDO", Run ("wait 1.5"));
		Assert.Equal (0, Time.timeScale);
	}

	[Fact]
	public void TheSeriesScriptsRateAndSaveTheSeries ()
	{
		// Series 1 and 6 stars are saved before loading. The rating falls from 3 to 2 by 70 s and
		// to 1 by 90 s.
		Save ("serie.txt", "1");
		Save ("Estre.txt", "6");
		string start = Race ("loadserie");
		loadserie serie = Get<loadserie> ("loadserie");
		Assert.DoesNotContain ("Exception", start);
		Assert.Equal (1, serie.SerieNumber);
		Assert.Equal (6, serie.llas);
		Assert.Equal (3, serie.estrellas);
		Run ("wait 70");
		Assert.Equal (2, serie.estrellas);
		Run ("wait 20");
		Assert.Equal (1, serie.estrellas);

		Race ("loadserie1");
		string screen = Lap () + Run ("frames 1");
		Assert.Contains ("DrawTexture (330,50,270,270) victoria", screen);
		Assert.Contains ("Has ganado la serie Internacional", screen);
		// Winning the second series and clicking saves serie.txt as 2 and asks for menu2. Winning
		// the third and clicking saves 4.
		Assert.Contains ("level menu2", Run ("click 400 320"));
		Assert.Equal ("2", Saved ("serie.txt"));
		Assert.Contains ("Estrellas", Run ("frames 1"));

		Race ("loadserie2");
		Assert.Contains ("Has ganado la serie Mundial", Lap () + Run ("frames 1"));
		Run ("click 10 10");
		Assert.Equal ("4", Saved ("serie.txt"));
	}

	[Fact]
	public void SpeedZonesSetThrottleAndCatchAStuckCar ()
	{
		Race ();
		// Although changed after loading, the car still sets the throttle when the zone fires.
		dificulta.SelectedCar = 3;
		Run ("trigger Highspee PlayerCar");
		Assert.Equal (0.9f, PlayerCar_Script.ThrottleFactor);
		// After 11 s the slow zone sets 0.5. A second entry shows the stuck message between 3.9 s
		// and 4.1 s and freezes time, and the fast zone resets lowspee.hit to 0.
		Run ("wait 11", "trigger lowspee PlayerCar");
		Assert.Equal (0.5f, PlayerCar_Script.ThrottleFactor);
		Run ("trigger lowspee PlayerCar", "wait 3.9");
		Assert.Equal (1, Time.timeScale);
		Assert.Contains ("Label (150,155,400,100) TE HAS ATASCADO", Run ("wait 0.2"));
		Assert.Equal (0, Time.timeScale);
		Run ("trigger Highspee PlayerCar");
		Assert.Equal (0, lowspee.hit);
	}

	[Fact]
	public void TheFastZoneSetsThrottleByCarBand ()
	{
		Race ();
		foreach ((int car, float factor) in new[] { (0, 0.8f), (2, 0.89f), (4, 0.95f), (5, 0.99f), (6, 1f), (7, 1.05f), (8, 1.1f) })
		{
			dificulta.SelectedCar = car;
			Run ("trigger Highspee PlayerCar");
			Assert.Equal (factor, PlayerCar_Script.ThrottleFactor);
		}
	}

	[Fact]
	public void TheStuckCheckNeedsTimeASlowCarAndNoFastZone ()
	{
		Race ();
		// Entering at speed 4, or after the fast zone, keeps the stuck check from firing.
		Run ("trigger lowspee PlayerCar", "wait 11", "velocity PlayerCar 4 0 0", "frames 1", "trigger lowspee PlayerCar", "velocity PlayerCar 0 0 0", "frames 1", "trigger Highspee PlayerCar", "trigger lowspee PlayerCar", "wait 5");
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (0, lowspee.hit);
	}

	[Fact]
	public void TheRoofTouchingAZoneLevelsTheCar ()
	{
		Race ();
		Transform car = Get<Transform> ("PlayerCar");
		foreach (string zone in new[] { "lowspee", "Highspee" })
		{
			// With the car on its side, the roof entering a zone sets volcado to 1, and the next
			// frame rights the car and clears it.
			car.rotation = Quaternion.Euler (0, 0, 90);
			Run ("trigger " + zone + " PlayerCar/Roof");
			Assert.Equal (1, PlayerCar_Script.volcado);
			Run ("frames 1");
			Assert.Equal (0, PlayerCar_Script.volcado);
			Assert.Equal (0, car.rotation.z, 4);
		}
		// Once level, a lean is left alone, and a car upside down rights itself with no zone.
		car.rotation = Quaternion.Euler (0, 0, 30);
		Run ("frames 1");
		Assert.Equal (Quaternion.Euler (0, 0, 30), car.rotation);
		car.rotation = Quaternion.Euler (0, 0, 170);
		Run ("frames 1");
		Assert.Equal (0, car.rotation.z, 4);
	}

	[Fact]
	public void WaterFreezesTheGame ()
	{
		Race ();
		// Water shows the stuck message at (200, 255) and freezes time.
		Assert.Contains ("Label (200,255,200,100) TE HAS ATASCADO", Run ("trigger aguadestroy PlayerCar", "frames 1"));
		Assert.Equal (0, Time.timeScale);
	}

	[Fact]
	public void FallingBelowTheTrackLoses ()
	{
		Race ();
		// Dropping the car to y -3 shows the loss label and freezes time.
		Assert.Contains ("Label (200,155,200,100) HAS PERDIDO", Run ("move PlayerCar 0 -3 0", "frames 1"));
		Assert.Equal (0, Time.timeScale);
	}

	[Fact]
	public void CurveSignsShowForTwoSeconds ()
	{
		Race ();
		// Each sign's label shows after one frame and is gone after 2 s.
		foreach ((string sign, string icon) in new[] { ("Curva", "Icon"), ("curvai", "Image"), ("curvail", "Image"), ("curvarl", "Image") })
		{
			Assert.Contains ("Label (225,155,200,100) " + icon, Run ("trigger " + sign + " PlayerCar", "frames 1"));
			Assert.DoesNotContain ("Label (225,155,200,100) " + icon, Run ("wait 2"));
		}
	}
}
