/*
 * Publishes the Transforms of this object and all its children as the shared waypoints array, and
 * draws them as editor gizmos.
 */
using UnityEngine; using System.Collections;

public class WaypointCam : MonoBehaviour {
	
	public Color WaypointsColor = new Color(1.0f, 0.0f, 0.0f, 1.0f);
	public static Transform[] waypoints;
	public bool draw = true;
	
	void Awake(){
		// The array includes this object's own Transform.
		waypoints = gameObject.GetComponentsInChildren<Transform>();
	}
	
	void OnDrawGizmos() {
		if(draw)
		{
			waypoints = gameObject.GetComponentsInChildren<Transform>();
			foreach(Transform waypoint in waypoints)
			{
				Gizmos.color = WaypointsColor;
				Gizmos.DrawSphere(waypoint.position, 1);
				Gizmos.color = WaypointsColor;
				Gizmos.DrawWireSphere(waypoint.position, 6);
			}
		}
	}
}
