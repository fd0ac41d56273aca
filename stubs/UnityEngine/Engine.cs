// Plain stand-in for the game engine: the level, the frame loop and the messages, with the record of
// log lines, GUI draws, gizmos and level requests that the host prints.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static List<GameObject> objects = new List<GameObject> ();
		public static readonly List<string> log = new List<string> ();
		public static readonly List<string> draws = new List<string> ();
		public static readonly List<string> gizmos = new List<string> ();
		public static readonly List<string> levels = new List<string> ();
		static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour> ();
		static readonly List<(MonoBehaviour owner, IEnumerator routine, float due)> routines = new List<(MonoBehaviour, IEnumerator, float)> ();
		static bool loading;

		/// <summary>
		/// Replaces the level with the objects that build makes, then wakes every behaviour of it.
		/// </summary>
		public static void Load (Action build)
		{
			objects = new List<GameObject> ();
			started.Clear ();
			routines.Clear ();
			Time.timeSinceLevelLoad = 0;
			loading = true;
			build ();
			loading = false;
			foreach (MonoBehaviour b in Behaviours ())
				Send (b, "Awake", null);
		}

		internal static void Created (Component c)
		{
			if (!loading && c is MonoBehaviour)
				Send (c, "Awake", null);
		}

		internal static IEnumerable<T> Components<T> () { return objects.SelectMany (g => g.components).OfType<T> (); }

		static List<MonoBehaviour> Behaviours () { return Components<MonoBehaviour> ().ToList (); }

		/// <summary>
		/// One frame: Start once, Update, due coroutines and Invokes, then OnGUI for the frame's input and
		/// again to repaint with none; the repaint's draws, after each enabled GUITexture, are the record.
		/// </summary>
		public static void Frame ()
		{
			Time.deltaTime = Time.timeScale / 60;
			Time.time += Time.deltaTime;
			Time.timeSinceLevelLoad += Time.deltaTime;
			List<MonoBehaviour> all = Behaviours ();
			foreach (MonoBehaviour b in all)
				if (started.Add (b))
					Send (b, "Start", null);
			foreach (MonoBehaviour b in all)
				Send (b, "Update", null);
			foreach (var r in routines.Where (r => r.due <= Time.time).ToList ())
			{
				routines.Remove (r);
				Step (r.owner, r.routine);
			}
			Gui (all);
			Input.mouseUp = false;
			Input.key = null;
			draws.Clear ();
			foreach (GUITexture t in Components<GUITexture> ().Where (t => t.enabled))
				draws.Add ("GUITexture " + t.texture);
			Gui (all);
		}

		static void Gui (List<MonoBehaviour> all)
		{
			foreach (MonoBehaviour b in all)
			{
				GUI.Reset ();
				Send (b, "OnGUI", null);
			}
		}

		internal static void Stop (MonoBehaviour owner) { routines.RemoveAll (r => r.owner == owner); }

		/// <summary>
		/// Runs a coroutine to its next yield; a WaitForSeconds puts it off by that much scaled time.
		/// </summary>
		internal static void Step (MonoBehaviour owner, IEnumerator routine)
		{
			try
			{
				if (routine.MoveNext ())
					routines.Add ((owner, routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
			}
			catch (Exception e)
			{
				log.Add (owner.GetType ().Name + ": " + e.GetType ().Name + ": " + e.Message);
			}
		}

		/// <summary>
		/// Calls the method of that name, whatever its access; one returning IEnumerator runs as a coroutine.
		/// </summary>
		public static void Send (Component target, string message, object arg)
		{
			MethodInfo m = target.GetType ().GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).FirstOrDefault (x => x.Name == message);
			if (m == null)
				return;
			try
			{
				object result = m.Invoke (target, m.GetParameters ().Length == 0 ? null : new[] { arg });
				if (result is IEnumerator routine)
					((MonoBehaviour)target).StartCoroutine (routine);
			}
			catch (TargetInvocationException e)
			{
				log.Add (target.GetType ().Name + "." + message + ": " + e.InnerException.GetType ().Name + ": " + e.InnerException.Message);
			}
		}

		public static void Send (GameObject target, string message, object arg)
		{
			foreach (MonoBehaviour b in target.components.OfType<MonoBehaviour> ().ToList ())
				Send (b, message, arg);
		}
	}

	public static class Time
	{
		public static float time, deltaTime, timeScale = 1, timeSinceLevelLoad;
	}

	public static class Application
	{
		public static string persistentDataPath;
		public static void LoadLevel (string name) { Engine.levels.Add (name); }
		public static void LoadLevelAsync (string levelName) { Engine.levels.Add (levelName); }
	}

	public enum AndroidActivityIndicatorStyle { Large }

	public static class Handheld
	{
		public static void SetActivityIndicatorStyle (AndroidActivityIndicatorStyle style) { }
	}

	public static class Debug
	{
		public static void Log (object message) { Engine.log.Add (message.ToString ()); }
	}

	public enum KeyCode { Escape }

	/// <summary>
	/// Input state that the host sets; the button-up and the key last one frame.
	/// </summary>
	public static class Input
	{
		public static Vector3 mousePosition, acceleration;
		public static bool mouseHeld, mouseUp;
		public static string key;
		public static float horizontal;

		public static bool GetMouseButton (int button) { return button == 0 && mouseHeld; }
		public static bool GetMouseButtonUp (int button) { return button == 0 && mouseUp; }
		public static bool GetKeyDown (string name) { return key == name; }
		public static bool GetKeyDown (KeyCode key) { return Input.key == key.ToString (); }
		public static float GetAxis (string axisName) { return axisName == "Horizontal" ? horizontal : 0; }
	}

	public static class Screen
	{
		public static int width = 600, height = 360;
		public static void SetResolution (int width, int height, bool fullscreen) { Screen.width = width; Screen.height = height; }
	}
}
