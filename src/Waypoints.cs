using UnityEngine;

/// <summary>
/// Route for the AI runner: its child transforms in hierarchy order, followed in a loop.
/// </summary>
public class Waypoints : MonoBehaviour
{
	public float reachRadius = 5.0f;	//distance at which a waypoint counts as reached
	private int current;
	
	#region Points
	/// <summary>
	/// GetComponentsInChildren also returns the container's own transform first, so it is skipped.
	/// </summary>
	private Transform[] Points ()
	{
		Transform[] all = GetComponentsInChildren<Transform> ();
		return System.Array.FindAll (all, t => t != transform);
	}
	#endregion
	
	#region StartPosition
	public virtual Vector3 StartPosition ()
	{
		return Points ()[0].position;
	}
	#endregion
	
	#region GetDirection
	/**
	*@return unit direction on the ground plane to the current waypoint, which moves on to the next
	*once ai is within reachRadius of it (after the last, the first)
	*/
	public virtual Vector3 GetDirection (Transform ai)
	{
		Transform[] points = Points ();
		if (!AwayFromWaypoint (ai, reachRadius))
			current = (current + 1) % points.Length;
		return Flat (points[current].position - ai.position);
	}
	#endregion
	
	#region GetDirectionToPlayer
	public virtual Vector3 GetDirectionToPlayer (Transform ai, Transform player)
	{
		return Flat (player.position - ai.position);
	}
	#endregion
	
	#region AwayFromWaypoint
	/**
	*@return ai is farther than distance from the current waypoint
	*/
	public virtual bool AwayFromWaypoint (Transform ai, float distance)
	{
		return Vector3.Distance (ai.position, Points ()[current].position) > distance;
	}
	#endregion
	
	private Vector3 Flat (Vector3 v)
	{
		v.y = 0;
		return v.normalized;
	}
}
