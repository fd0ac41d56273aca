using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts the host as a new launch would, with its save files in a folder of its own, and
/// drives it with the example's commands.
/// </summary>
public abstract class Play : IDisposable
{
	protected readonly string dir = Directory.CreateTempSubdirectory ().FullName;

	protected Play ()
	{
		dificulta.SelectedCar = 0;
		AIController.dificultad = 0;
		Highspee.SpeedZoneActive = 0;
		PlayerCar_Script.ThrottleFactor = PlayerCar_Script.SteerScale = 0;
		StaticVars.b_isGameOver = false;
		loadserie.input1 = null;
		Host.Start (dir);
	}

	public void Dispose () { Directory.Delete (dir, true); }

	protected static string Run (params string[] commands) { return string.Concat (commands.Select (Host.Run)); }

	protected static T Get<T> (string path) where T : Component { return Host.Find (path).GetComponent<T> (); }

	protected string Saved (string file) { return File.ReadAllText (Path.Combine (dir, "Saving", file)); }

	protected void Save (string file, string text) { File.WriteAllText (Path.Combine (dir, "Saving", file), text); }

	protected static object Private (object target, string field)
	{
		return target.GetType ().GetField (field, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue (target);
	}
}
