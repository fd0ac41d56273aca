/*
 * Holds one static game-over flag that any code can read or set.
 */
using UnityEngine;

[System.Serializable]
public class StaticVars {

	[System.NonSerialized]
	public static bool b_isGameOver;
	
	public StaticVars() {
	}
	
	static StaticVars() {
	}
}
