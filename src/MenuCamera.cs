/*
 * Shows the model matching Character.character, then moves and turns the camera to t1, then to t2.
 */
using UnityEngine;
using System.Collections;

public class MenuCamera : MonoBehaviour {

	public GameObject m;
	public GameObject f;
	public GameObject t1;
	public GameObject t2;
	public GameObject t3;
	
	public AsyncOperation AsyncOperationObj;
	// Use this for initialization
	void Awake () {
		// Restores normal time so the deltaTime-driven moves run even if an earlier scene paused
		// it.
		Time.timeScale=1;		
	}
	IEnumerator Start () {
		if(Character.character==1){
			m.gameObject.SetActive(true);
			f.gameObject.SetActive(false);
		}
		if(Character.character==2){
			f.gameObject.SetActive(true);
			m.gameObject.SetActive(false);
		}
		
		// Move the camera to t1 over 2 seconds.
		StartCoroutine(MoveObject(this.gameObject.transform, this.transform.position, t1.transform.position, 2f,transform.rotation,t1.transform.rotation));
		
		// Starting at 1.9s overlaps the moves for about 0.1s; the second begins wherever the
		// camera then is.
		yield return new WaitForSeconds(1.9f);

		StartCoroutine(MoveObject(this.gameObject.transform, this.transform.position, t2.transform.position, 2f,transform.rotation,t2.transform.rotation));
	}
	
	
	IEnumerator MoveObject(Transform thisTransform, Vector3 startPos, Vector3 endPos, float time,Quaternion startrot,Quaternion endrot)
	{
		float i = 0.0f;
		float rate = 1.0f/time;
		while (i < 1.0f)
		{
			// With time 2, i grows 0.5 per second; Lerp clamps the final overshoot, landing
			// exactly on endPos.
			i += Time.deltaTime * rate;
			thisTransform.position = Vector3.Lerp(startPos, endPos, i);
			thisTransform.rotation=Quaternion.Lerp(startrot,endrot,i);
			yield return null;
		}
	}
}
