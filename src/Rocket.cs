using UnityEngine;

/// <summary>
/// A rocket: the HP it takes from what it hits.
/// </summary>
public class Rocket : MonoBehaviour
{
	public float damage = 10.0f;
	
	public virtual float getDamage ()
	{
		return damage;
	}
}
