using UnityEngine;

public class MoveCamera : MonoBehaviour
{
	public float speed = 3f;

	public float ZoomSpeed = 3f;

	private void LateUpdate()
	{
		float axis = Input.GetAxis("Horizontal");
		float axis2 = Input.GetAxis("Vertical");
		float axis3 = Input.GetAxis("Fire1");
		Vector3 forward = base.transform.forward;
		forward.y = 0f;
		// Vertical input moves along world -X, horizontal along Z, Fire1 along Y, all per second.
		base.transform.position += Vector3.left * axis2 * this.speed * Time.deltaTime;
		base.transform.position += Vector3.forward * axis * this.speed * Time.deltaTime;
		base.transform.position += Vector3.up * axis3 * this.ZoomSpeed * Time.deltaTime;
	}
}
