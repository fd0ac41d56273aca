/*
 * Draws a radius-2 Scene-view sphere at this object and at every descendant transform.
 */
using UnityEngine;

public class DrawWaypointGizmos_Script : MonoBehaviour
{
	public object giro;

	public object speed;

	void OnDrawGizmos() {
		var points = gameObject.GetComponentsInChildren(typeof(Transform));
		
		foreach (Transform point in points) Gizmos.DrawSphere(point.position, 2);
	}
}
