/*
 * Draws two clipped health bars from the player and ai hit-point percentages, and sets the shared
 * StaticVars.b_isGameOver flag once either percentage is zero or below.
 */
using UnityEngine;

public class HitPointUI : MonoBehaviour
{
	public AIController ai;
	public New3PSController player;
	public Texture2D frameTexture;
	public Texture2D hpTexture;
	public Texture2D aiTexture;
	public Texture2D textHpTexture;
	public Texture2D textAiTexture;

	void Start () {

	}

	void Update () {
		// This is checked every frame and nothing here clears the flag, so it stays set once
		// either value has reached zero.
		if (player.GetHpPercent() <= 0 || ai.GetHpPercent() <= 0)
		{
			StaticVars.b_isGameOver = true;
		}
	}

	void OnGUI () 
	{
		GUI.DrawTexture(new Rect(10, 10, 46, 32), textHpTexture);
		GUI.DrawTexture(new Rect(10, 42, 95, 32), textAiTexture);

		GUI.BeginGroup (new Rect(110, 15, 156, 21));
		GUI.DrawTexture (new Rect(0, 0, 156, 21), frameTexture);
		// The inner group's width scales with the percentage and clips the full-width texture. For
		// example, 0.5 leaves 78 of the 156 pixels visible.
		GUI.BeginGroup (new Rect(0, 0, player.GetHpPercent()*156, 21));
		GUI.DrawTexture (new Rect(0, 0, 156, 21), hpTexture);
		GUI.EndGroup ();
		GUI.EndGroup ();
		
		GUI.BeginGroup (new Rect(110, 47, 156, 21));
		GUI.DrawTexture (new Rect(0, 0, 156, 21), frameTexture);
		GUI.BeginGroup (new Rect(0, 0, ai.GetHpPercent()*156, 21));
		GUI.DrawTexture (new Rect(0, 0, 156, 21), aiTexture);
		GUI.EndGroup ();
		GUI.EndGroup ();
	}
}
