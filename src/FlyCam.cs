/*
 * Flies this object through WaypointCam.waypoints in order, going back to the first after the
 * last. Each frame it turns part way toward the current waypoint and moves forward, so it curves
 * instead of heading straight there.
 */
using UnityEngine; using System.Collections;

public class FlyCam : MonoBehaviour {
	private int currentWaypoint;
	public float rotateSpeed = 1.0f;
	public float moveSpeed = 10;
	public float magnitudeMax = 10;
	
	void Update()
	{
		if(WaypointCam.waypoints.Length > 0)
		{
			Vector3 relativePos =  transform.InverseTransformPoint(new Vector3(WaypointCam.waypoints[currentWaypoint].position.x,WaypointCam.waypoints[currentWaypoint].position.y,WaypointCam.waypoints[currentWaypoint].position.z));
			Vector3 targetPointVector = new Vector3(WaypointCam.waypoints[currentWaypoint].position.x,WaypointCam.waypoints[currentWaypoint].position.y,WaypointCam.waypoints[currentWaypoint].position.z);
			
			Quaternion targetRotation = Quaternion.LookRotation(targetPointVector - transform.position);
			transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation, Time.deltaTime * rotateSpeed);
			Vector3 direction= transform.TransformDirection(Vector3.forward);
			transform.position += direction * moveSpeed * Time.deltaTime;
			// The distance is measured in this object's local space, so its scale affects when the
			// waypoint counts as reached.
			if(relativePos.magnitude < magnitudeMax)
			{
			currentWaypoint++;
			if(currentWaypoint >= WaypointCam.waypoints.Length)
			{currentWaypoint = 0;}
			}
		}
	}
}
