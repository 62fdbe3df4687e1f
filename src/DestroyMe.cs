using UnityEngine;

public class DestroyMe : MonoBehaviour {
	public float time=0;
	// Use this for initialization
	void Start () {
		// Destroys the object after time seconds; 0 removes it at the end of the current frame.
		Destroy (this.gameObject, time);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
