/*
 * Handles the first "arr(Clone)" to enter this target's trigger. The target schedules its own
 * destruction two seconds later and replaces the incoming object with an "arrMe" copy. It then
 * plays a hit sound, blasts whichever split1 to split24 children exist, and spawns two effects.
 * Instead of a distance score, it raises the saved AppleHit and AppleShooted counts plus
 * GameController.num_targets and coinsearned. Finally it sends CheckLevelComplete to the
 * GameManager object, so the level check runs on each hit.
 */
using UnityEngine;
using System.Collections;

public class TargetAimScriptMe : MonoBehaviour {
	

	void Start(){

		Time.timeScale = 1f;
		scoreobj = GameObject.Find ("ScoreClip");
		sc = GameObject.Find ("soundclipps").GetComponent<soundcontroller> ();
		// An object named GameManager must be present, because every hit sends it a message
		// through this reference.
		gameM = GameObject.Find ("GameManager");
	}

	

	private float distance;
	private GameObject innerobj;
	private GameObject scoreobj;
	private TextMesh textDisplay; 
	private bool iscoll = false;
	public float radius = 50;
	public float power = 60;


	GameObject gameM;
	public GameObject split1;
	public GameObject split2;
	public GameObject split3;
	public GameObject split4;
	public GameObject split5;
	public GameObject split6;
	public GameObject split7;
	public GameObject split8;
	public GameObject split9;
	public GameObject split10;
	public GameObject split11;

	

	Vector3 arrowCamDist = new Vector3 (0.1f, 0.25f, 6f);
	GameObject shootArrow;
	private float dist_from_center;
	GameObject effect;
	bool blastready= false;
	int timer =0;
	GameObject campointt;
	SphereCollider spherCol;
	soundcontroller sc;

	void onKinChilds(){
		
	}
	void OnTriggerEnter(Collider coll){
		// An apple counts once, though it stays two seconds for a second arrow to reach.
		if (coll.gameObject.name == "arr(Clone)" && !iscoll) {
			Destroy (this.gameObject, 2f);

			// Destroy is deferred to the end of the frame, so coll's position and rotation are
			// still valid for the copy and the effects below.
			Destroy (coll.gameObject);
			
			shootArrow = Instantiate (Resources.Load ("arrMe") as GameObject);
			
			shootArrow.GetComponent<Rigidbody>().isKinematic = false;
			shootArrow.transform.position = coll.transform.position;
			shootArrow.transform.rotation = coll.transform.rotation;
			
			// Needs an object tagged MainCamera, and the clip plays at that object's position.
			AudioSource.PlayClipAtPoint(Resources.Load("HitApple") as AudioClip, GameObject.FindWithTag ("MainCamera").transform.position);
			
			for (int i = 1; i < 25; i ++) {
				
				// A missing split child is skipped, so a target with fewer than 24 pieces still
				// works.
				if (transform.FindChild ("split" + i) != null) {
				
					transform.FindChild ("split" + i).GetComponent<Rigidbody> ().isKinematic = false;
					
					transform.FindChild ("split" + i).GetComponent<Rigidbody> ().AddExplosionForce (200, this.transform.position, 10, 2);
			}
			}
			
			GameObject effect = Instantiate (Resources.Load ("AppleEffect"), coll.transform.position, coll.transform.rotation)as GameObject;

			GameObject effect2 = Instantiate (Resources.Load ("AppleEffectPr"), coll.transform.position, coll.transform.rotation)as GameObject;
			Debug.Log ("Apple Effect Executed");
			
			blastready = true;
			GameController.Arrows.Remove (coll.gameObject);
			Debug.Log ("SpherCollider");

			// GetInt returns 0 for a missing key, so the first hit ever stores 1.
			PlayerPrefs.SetInt("AppleHit", PlayerPrefs.GetInt("AppleHit") + 1);

			Vector3 targetpoint = new Vector3(this.transform.position.x, this.transform.position.y , this.transform.position.z-1.5f);
			coll.gameObject.transform.position = new Vector3(coll.gameObject.transform.position.x, coll.gameObject.transform.position.y,this.transform.position.z-1.5f);
			// Measures the x-y offset from the target centre on a plane 1.5 units before it. The
			// result is stored in dist_from_center but not turned into a score here.
			Vector3 from_center = targetpoint - coll.gameObject.transform.position;
			dist_from_center = from_center.magnitude;
			if (GameController.currentLevel == 2)
			{}
			
			else {
				Vector3 dir = this.transform.position - Camera.main.transform.position;
				dir.Normalize ();
				
			}
			iscoll = true;
			
			GameController.num_targets++;
			GameController.coinsearned += 1;
			PlayerPrefs.SetInt("AppleShooted", PlayerPrefs.GetInt("AppleShooted") + 1);
			// SendMessage calls CheckLevelComplete on each component of GameManager that defines
			// it, and logs an error if none does.
			gameM.SendMessage("CheckLevelComplete");
			
		
		}
	}
	IEnumerator showcoin(){
		yield return new WaitForSeconds (0.1f);
		
		
		scoreobj.transform.position = this.transform.position - new Vector3 (0, -30, 0);
		iTween.MoveTo (scoreobj, iTween.Hash ("y", scoreobj.transform.position.y + 200f, "time",1, "easeType", "easeInQuint"));
	}
	/// <summary>
	/// Uses the same mapping as TargetAimScript: max(0, 1000 - 200d). For example, d = 0.5 gives
	/// 900.
	/// </summary>
	string calculateScore(float gotscore){
		gotscore = 1000f - (gotscore*200f);
		
		if (gotscore < 0) {
			gotscore = 0;
		}
		GameController.score += (int)gotscore;
		return Mathf.Round(gotscore).ToString();
	}
	void Update(){
		
		// blastready stays true for 21 frames after a hit; timer is never reset.
		if (blastready) {
			timer++;
			if (timer > 20) {
				blastready = false;
			}
		}
		
		if (GameController.shootArrow != null && !iscoll && this.gameObject.name != "Goal_steady") {
			
			Vector3 from_center = this.transform.position - GameController.shootArrow.transform.position;
			distance = from_center.magnitude;
			if (distance < 15) {
			}
		}
	}
}
