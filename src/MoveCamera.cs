/*
 * Moves the camera each LateUpdate using input axes, scaled by deltaTime so the speed does not
 * depend on frame rate.
 */
using UnityEngine;

public class MoveCamera : MonoBehaviour
{
	public float speed = 3f;

	public float ZoomSpeed = 3f;

	private void LateUpdate()
	{
		float horizontal = Input.GetAxis("Horizontal");
		float vertical = Input.GetAxis("Vertical");
		float zoom = Input.GetAxis("Fire1");
		// Vertical input moves the camera along -X, and horizontal input moves it along +Z.
		transform.position += Vector3.left * vertical * speed * Time.deltaTime;
		transform.position += Vector3.forward * horizontal * speed * Time.deltaTime;
		transform.position += Vector3.up * zoom * ZoomSpeed * Time.deltaTime;
	}
}
