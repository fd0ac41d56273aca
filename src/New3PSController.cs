using UnityEngine;

/// <summary>
/// The player's hit points, kept as AIController keeps the AI's.
/// </summary>
public class New3PSController : MonoBehaviour
{
	public float hp = 100;
	private float maxHP;
	
	public virtual void Awake ()
	{
		// Captures the inspector HP as the maximum used for clamping and for the percentage.
		maxHP = hp;
	}
	
	public virtual void OnCollisionEnter (Collision col)
	{
		if (!StaticVars.b_isGameOver && col.transform.tag == "Rocket")
		{
			Rocket rocket = (Rocket)col.gameObject.GetComponent (typeof (Rocket));
			hp = Mathf.Clamp (hp - rocket.getDamage (), 0, maxHP);
		}
	}
	
	public virtual float GetHpPercent ()
	{
		return hp / maxHP;
	}
}
