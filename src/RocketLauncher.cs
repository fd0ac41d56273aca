using UnityEngine;

/// <summary>
/// The AI runner's launcher: each Fire spends a rocket while any are left.
/// </summary>
public class RocketLauncher : MonoBehaviour
{
	public int ammoCount;
	public GameObject rocket;		//rocket prefab
	
	#region Fire
	/**
	*receives the "Fire" message that AIController.WaitForShot broadcasts
	*@param delay the shot clip's length
	*/
	public virtual void Fire (float delay)
	{
		if (ammoCount > 0)
		{
			ammoCount--;
			Instantiate (rocket, transform.position, transform.rotation);
		}
	}
	#endregion
}
