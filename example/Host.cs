// The start: plays the engine's part for the game's scripts. It builds the two levels in code, runs
// frames, takes typed commands (one a line on standard input) and prints what OnGUI draws.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;

public static class Host
{
	static string dataDir;
	static string series;

	public static void Main (string[] args)
	{
		Start (args.Length > 0 ? args[0] : "data");
		string line;
		while ((line = Console.ReadLine ()) != null && line.Trim () != "quit")
		{
			Console.WriteLine ("> " + line);
			try
			{
				Console.Write (Run (line));
			}
			catch (Exception e)
			{
				Console.WriteLine ("error: " + e.Message);
			}
		}
	}

	/// <summary>
	/// Sets the save folder, copies in each shipped save file it lacks, and sets the clock and input
	/// as at launch.
	/// </summary>
	public static void Start (string dir)
	{
		dataDir = Path.GetFullPath (dir);
		Directory.CreateDirectory (Path.Combine (dataDir, "Saving"));
		foreach (string file in Directory.GetFiles (Path.Combine (AppContext.BaseDirectory, "Saving")))
		{
			string target = Path.Combine (dataDir, "Saving", Path.GetFileName (file));
			if (!File.Exists (target))
				File.Copy (file, target);
		}
		Application.persistentDataPath = dataDir;
		Time.time = 0;
		Time.timeScale = 1;
		Screen.width = 600;
		Screen.height = 360;
		Input.mousePosition = Input.acceleration = Vector3.zero;
		Input.mouseHeld = false;
		Input.horizontal = 0;
		Engine.log.Clear ();
		Engine.levels.Clear ();
	}

	/// <summary>
	/// Runs one command and returns what it printed: the log lines and level requests of the frames
	/// it ran, then the draws of the last frame's OnGUI.
	/// </summary>
	public static string Run (string command)
	{
		string[] words = command.Split (new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		int frames = 0;
		switch (words[0])
		{
			case "load":
				if (!Load (words[1], words.Length > 2 ? words[2] : "loadserie"))
					return "the example does not build level " + words[1] + "\n";
				break;
			case "frames": frames = int.Parse (words[1]); break;
			case "wait": frames = (int)Math.Round (Number (words[1]) * 60); break;
			case "touch": Input.mousePosition = new Vector3 (Number (words[1]), Number (words[2]), 0); Input.mouseHeld = true; frames = 1; break;
			case "release": Input.mouseHeld = false; Input.mouseUp = true; frames = 1; break;
			case "click": Input.mousePosition = new Vector3 (Number (words[1]), Screen.height - Number (words[2]), 0); Input.mouseHeld = false; Input.mouseUp = true; frames = 1; break;
			case "key": Input.key = words[1]; frames = 1; break;
			case "tilt": Input.acceleration = new Vector3 (Number (words[1]), 0, 0); frames = 1; break;
			case "steer": Input.horizontal = Number (words[1]); frames = 1; break;
			case "trigger": Engine.Send (Find (words[1]), "OnTriggerEnter", Find (words[2]).GetComponent<Collider> ()); break;
			case "collide": Engine.Send (Find (words[1]), "OnCollisionEnter", new Collision { gameObject = Find (words[2]) }); break;
			case "send": Engine.Send (Find (words[1]), words[2], words.Length > 3 ? (object)Number (words[3]) : null); break;
			case "velocity": Find (words[1]).GetComponent<Rigidbody> ().velocity = new Vector3 (Number (words[2]), Number (words[3]), Number (words[4])); break;
			case "rpm": foreach (WheelCollider c in Find (words[1]).GetComponentsInChildren<WheelCollider> ()) c.rpm = Number (words[2]); break;
			case "slip": foreach (WheelCollider c in Find (words[1]).GetComponentsInChildren<WheelCollider> ()) c.groundHit.sidewaysSlip = Number (words[2]); break;
			case "move": Find (words[1]).transform.position = new Vector3 (Number (words[2]), Number (words[3]), Number (words[4])); break;
			case "show": return Show (Find (words[1]));
			case "gizmos":
				Engine.gizmos.Clear ();
				foreach (GameObject g in Engine.objects.ToList ())
					Engine.Send (g, "OnDrawGizmos", null);
				return string.Concat (Engine.gizmos.Select (d => d + "\n"));
			default: return "unknown command\n";
		}
		StringBuilder output = new StringBuilder ();
		for (int i = 0; i < frames; i++)
		{
			Engine.Frame ();
			foreach (string level in Engine.levels)
			{
				output.AppendLine ("level " + level);
				Load (level, series);
			}
			Engine.levels.Clear ();
		}
		output.Insert (0, string.Concat (Engine.log.Select (l => "log " + l + "\n")));
		Engine.log.Clear ();
		if (frames > 0)
			foreach (string draw in Engine.draws)
				output.AppendLine (draw);
		return output.ToString ();
	}

	static float Number (string s) { return float.Parse (s, CultureInfo.InvariantCulture); }

	/// <summary>
	/// An object of the level by name, or by a Parent/Child path.
	/// </summary>
	public static GameObject Find (string path)
	{
		string[] names = path.Split ('/');
		GameObject g = Engine.objects.First (o => o.name == names[0] && o.transform.parent == null);
		foreach (string name in names.Skip (1))
			g = g.transform.children.First (c => c.gameObject.name == name).gameObject;
		return g;
	}

	/// <summary>
	/// The transform, then each component's public fields and properties, static ones too.
	/// </summary>
	static string Show (GameObject g)
	{
		StringBuilder s = new StringBuilder ();
		s.AppendLine (g.name + " tag " + g.tag + " position " + g.transform.position + " rotation " + g.transform.rotation + " scale " + g.transform.localScale);
		const BindingFlags members = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
		foreach (Component c in g.components.Skip (1))
		{
			s.Append (c.GetType ().Name + ":");
			foreach (FieldInfo f in c.GetType ().GetFields (members))
				s.Append (" " + f.Name + "=" + Text (f.GetValue (c)));
			foreach (PropertyInfo p in c.GetType ().GetProperties (members).Where (p => p.GetIndexParameters ().Length == 0))
				s.Append (" " + p.Name + "=" + Text (p.GetValue (c)));
			s.AppendLine ();
		}
		return s.ToString ();
	}

	static string Text (object value)
	{
		if (value is System.Collections.IEnumerable items && !(value is string))
			return "[" + string.Join (",", items.Cast<object> ().Select (Text)) + "]";
		return Convert.ToString (value, CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// Builds menu2 or race; false for a level the example does not build.
	/// </summary>
	static bool Load (string level, string seriesScript)
	{
		if (level != "menu2" && level != "race")
			return false;
		series = seriesScript;
		Engine.Load (level == "menu2" ? () => Levels.Menu2 (dataDir) : (Action)(() => Levels.Race (seriesScript)));
		return true;
	}
}
