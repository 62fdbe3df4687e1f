/*
 * Sticks each colliding "arr(Clone)" object here by removing its Rigidbody and parenting it to
 * this transform.
 */
using UnityEngine;

public class GarbageCollision : MonoBehaviour {

	void OnCollisionEnter(Collision coll) {
		if (coll.gameObject.name == "arr(Clone)") {
			
			Destroy (coll.gameObject.GetComponent<Rigidbody>());
			coll.gameObject.transform.parent = this.gameObject.transform;
			
		}
	}
}
