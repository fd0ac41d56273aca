// The two levels of the game, built in code as the engine would load them. An object that carries one
// script is named after it; textures are blank placeholders named after their fields.
using System.IO;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Host.Load passes Menu2 and Race to Engine.Load, which sends Awake only after the builder
/// returns, so fields set here after AddComponent are in place when Awake runs.
/// </summary>
public static class Levels
{
	/// <summary>
	/// Six ratios, and the player car and the AI car are both handed this one array.
	/// </summary>
	static readonly float[] gearRatio = { 4.31f, 2.71f, 1.88f, 1.41f, 1.13f, 0.93f };

	/// <summary>
	/// Car selection: dificulta, the nine car models, the wheel set and readwrite.
	/// </summary>
	public static void Menu2 (string dataDir)
	{
		Textures (Script<dificulta> ());
		Script<destroyer> ();
		Script<destroyer1> ();
		Script<destroyer2> ();
		Script<destroyer3> ();
		Script<destroyer4> ();
		Script<destroyer5> ();
		Script<destroyer6> ();
		Script<destroyer7> ();
		Script<destroyer8> ();
		Script<destroywheel> ();
		// testWrite.txt goes in the folder that Host.Start prepared and set as
		// Application.persistentDataPath.
		Script<readwrite> ().filePath = Path.Combine (dataDir, "testWrite.txt");
	}

	/// <summary>
	/// The race: the player car, the AI car and runner on a route of waypoints, the triggers, the HUD
	/// and the series script named (loadserie, loadserie1 or loadserie2).
	/// </summary>
	public static void Race (string series)
	{
		// The car is placed before its wheels and children, because Wheel offsets each wheel from
		// car.transform.position.
		GameObject car = Place ("PlayerCar", "Player", null, new Vector3 (0, 0.5f, 0));
		PlayerCar_Script player = car.AddComponent<PlayerCar_Script> ();
		Textures (player);
		player.GearRatio = gearRatio;
		car.AddComponent<Rigidbody> ();
		car.AddComponent<AudioSource> ();
		car.AddComponent<ParticleSystem> ();
		car.AddComponent<New3PSController> ();
		car.AddComponent<muerte> ();
		car.AddComponent<BoxCollider> ().size = new Vector3 (2, 2, 4);
		// The front left wheel lands at (0, 0.5, 0) + (-1, 0, 1.5) = (-1, 0.5, 1.5). Both cars
		// name their wheels alike, so a path such as AICar/FrontLeftWheel tells them apart.
		player.FrontLeftWheel = Wheel ("FrontLeftWheel", car, -1, 1.5f);
		player.FrontRightWheel = Wheel ("FrontRightWheel", car, 1, 1.5f);
		player.BackLeftWheel = Wheel ("BackLeftWheel", car, -1, -1.5f);
		player.BackRightWheel = Wheel ("BackRightWheel", car, 1, -1.5f);
		// The wheel mesh is placed where the front left wheel is, and that wheel is the collider
		// it is tied to.
		WheelAlignment_Script mesh = Place ("WheelAlignment_Script", "Untagged", car, new Vector3 (-1, 0.5f, 1.5f)).AddComponent<WheelAlignment_Script> ();
		mesh.CorrespondingCollider = player.FrontLeftWheel;
		mesh.SlipPrefab = Prefab ("SlipPrefab");
		tacho_transform tacho = Place ("tacho_transform", "Untagged", car, car.transform.position).AddComponent<tacho_transform> ();
		tacho.BackLeftWheel = player.BackLeftWheel;
		tacho.BackRightWheel = player.BackRightWheel;
		Place ("stearingwheel_transform", "Untagged", car, car.transform.position).AddComponent<stearingwheel_transform> ();
		Place ("Roof", "Respawn", car, new Vector3 (0, 1.7f, 0)).AddComponent<Collider> ();

		// Waypoints reads its children in hierarchy order, so the runner loops from Waypoint0 to
		// Waypoint3 and back, round a 40 by 40 square.
		GameObject route = Place ("Waypoints", "Untagged", null, Vector3.zero);
		Waypoints waypoints = route.AddComponent<Waypoints> ();
		route.AddComponent<DrawWaypointGizmos_Script> ();
		Vector3[] points = { new Vector3 (0, 0, 20), new Vector3 (40, 0, 20), new Vector3 (40, 0, 60), new Vector3 (0, 0, 60) };
		for (int i = 0; i < points.Length; i++)
			Place ("Waypoint" + i, "Untagged", route, points[i]);

		GameObject aiCar = Place ("AICar", "Bumped", null, new Vector3 (6, 0.5f, 0));
		FrontcolIA ia = aiCar.AddComponent<FrontcolIA> ();
		ia.GearRatio = gearRatio;
		ia.FrontLeftWheel = Wheel ("FrontLeftWheel", aiCar, -1, 1.5f);
		ia.FrontRightWheel = Wheel ("FrontRightWheel", aiCar, 1, 1.5f);
		ia.BackLeftWheel = Wheel ("BackLeftWheel", aiCar, -1, -1.5f);
		ia.BackRightWheel = Wheel ("BackRightWheel", aiCar, 1, -1.5f);
		// FrontcolIA gets the route object itself, while the runner gets its Waypoints component.
		ia.waypointContainer = route;
		aiCar.AddComponent<Rigidbody> ();
		aiCar.AddComponent<AudioSource> ();
		aiCar.AddComponent<Collider> ();

		// RocketLauncher.Fire copies this object, which stays in the level 50 below the ground.
		// Each hit takes 25 of New3PSController's starting 100 hp, so four hits reach 0, and the
		// clamp holds it there.
		GameObject rocket = Place ("Rocket", "Rocket", null, new Vector3 (0, -50, 0));
		rocket.AddComponent<Rocket> ().damage = 25;
		GameObject runner = Place ("AIRunner", "Untagged", null, points[0]);
		runner.AddComponent<CharacterController> ().center = new Vector3 (0, 1, 0);
		AIController ai = runner.AddComponent<AIController> ();
		ai._animation = runner.AddComponent<Animation> ();
		ai.idleAnimation = Clip ("idle");
		ai.walkAnimation = Clip ("walk");
		ai.runAnimation = Clip ("run");
		ai.shotAnimation = Clip ("shot");
		ai.wayPoint = waypoints;
		ai.player = car.transform;
		// The launcher is a child of the runner. The first ten Fire calls each spend a rocket, and
		// later calls do nothing.
		ai.rocketLauncher = Place ("RocketLauncher", "Untagged", runner, points[0]).AddComponent<RocketLauncher> ();
		ai.rocketLauncher.ammoCount = 10;
		ai.rocketLauncher.rocket = rocket;

		Place ("Wall", "Wall", null, new Vector3 (-40, 1, 0)).AddComponent<BoxCollider> ().size = new Vector3 (1, 4, 10);
		BoxCollider ground = Place ("Ground", "Untagged", null, new Vector3 (0, -0.5f, 0)).AddComponent<BoxCollider> ();
		ground.size = new Vector3 (1000, 1, 1000);

		Script<RaceFinishTrigger> ().gameObject.AddComponent<ParticleSystem> ();
		Script<RaceCheckpointOne> ();
		Script<RaceCheckpointTwo> ();
		Script<Highspee> ();
		Script<lowspee> ();
		Script<aguadestroy> ();
		Textures (Script<Curva> ());
		Textures (Script<curvai> ());
		Textures (Script<curvail> ());
		Textures (Script<curvarl> ());
		HitPointUI hp = Script<HitPointUI> ();
		Textures (hp);
		hp.ai = ai;
		hp.player = car.GetComponent<New3PSController> ();
		RocketUI ammo = Script<RocketUI> ();
		ammo.transform.position = new Vector3 (0.9f, 0.9f, 0);
		ammo.rocketLauncher = ai.rocketLauncher;
		// The stub GUISkin.GetStyle indexes its dictionary directly, so a style looked up by name
		// must be registered first, as CustomText is here.
		ammo.customSkin = new GUISkin ();
		ammo.customSkin.styles["CustomText"] = new GUIStyle ();
		TextureButton button = Script<TextureButton> ();
		// Textures must run before the next line, which gives the GUITexture the filled
		// normalTexture for Engine.Frame to record.
		Textures (button);
		button.gameObject.AddComponent<GUITexture> ().texture = button.normalTexture;
		button.levelToLoad = "menu2";
		// AddComponent returns the component, and its gameObject leads back to the Smoke object,
		// so all three components end up there.
		Script<Smoke> ().gameObject.AddComponent<ParticleEmitter> ().gameObject.AddComponent<ParticleAnimator> ();
		Script<enemigo> ();
		Script<destroyenemifacil> ();
		Script<destroyenemimedio> ();
		Script<destroyenemidificil> ();
		// loadserie1 and loadserie2 each pick their own script, and any other name falls back to
		// loadserie, which is Host's default. The cast gives the conditional a single type.
		Textures (series == "loadserie1" ? Script<loadserie1> () : series == "loadserie2" ? Script<loadserie2> () : (Component)Script<loadserie> ());
	}

	/// <summary>
	/// A null parent leaves the object at the root, which is where Host.Find looks up the first
	/// name of a path.
	/// </summary>
	static GameObject Place (string name, string tag, GameObject parent, Vector3 position)
	{
		GameObject g = new GameObject (name) { tag = tag };
		g.transform.parent = parent?.transform;
		g.transform.position = position;
		return g;
	}

	static T Script<T> () where T : Component, new ()
	{
		return new GameObject (typeof (T).Name).AddComponent<T> ();
	}

	static WheelCollider Wheel (string name, GameObject car, float x, float z)
	{
		WheelCollider wheel = Place (name, "Untagged", car, car.transform.position + new Vector3 (x, 0, z)).AddComponent<WheelCollider> ();
		wheel.radius = 0.4f;
		wheel.suspensionDistance = 0.2f;
		return wheel;
	}

	/// <summary>
	/// An object kept out of the level, for the scripts to copy.
	/// </summary>
	static GameObject Prefab (string name)
	{
		// Once out of Engine.objects, the object gets no Awake, Start, Update or OnGUI, and
		// Host.Find cannot reach it.
		GameObject g = new GameObject (name);
		Engine.objects.Remove (g);
		return g;
	}

	static AnimationClip Clip (string name)
	{
		return new AnimationClip { name = name, length = 1 };
	}

	/// <summary>
	/// GetFields returns public fields, static ones included. Only fields declared exactly as
	/// Texture or Texture2D are filled, and a field that is already set is overwritten.
	/// </summary>
	static void Textures (Component script)
	{
		foreach (FieldInfo f in script.GetType ().GetFields ())
			if (f.FieldType == typeof (Texture) || f.FieldType == typeof (Texture2D))
				f.SetValue (script, new Texture2D { name = f.Name });
	}
}
