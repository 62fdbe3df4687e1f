/*
 * Breaks a jar or fan when an "arr(Clone)" collides with it. It plays the hit sound, spawns a
 * brown bottle-blast effect that is removed after three seconds, and destroys both objects. It
 * then adds a flat 500 to score and 1 coin, floats "500" on ScoreClip and increments
 * GameController.num_jars, which StatusCheck compares with each level's goal. An object with any
 * other name ignores collisions.
 */
using UnityEngine;
using System.Collections;

public class bottleBlastScript : MonoBehaviour {

	GameObject blast;
	ParticleSystem pemit;
	GameObject scoreobj;
	TextMesh textDisplay;
	Vector3 arrowCamDist = new Vector3 (-0.1f, -0.25f, 10);
	bool iscoll = false;
	float distance;

	soundcontroller sc;
	// Use this for initialization
	void Start () {
		scoreobj = GameObject.Find ("ScoreClip");
		Transform child = scoreobj.transform.FindChild ("Score");
		textDisplay = child.gameObject.GetComponent<TextMesh> ();
		sc = GameObject.Find ("soundclipps").GetComponent<soundcontroller> ();

	}
	
	void OnCollisionEnter(Collision coll){

		// The name must be exactly "jar"; Unity's "(Clone)" suffix on an instantiated copy would
		// make it fail this check.
		if (this.gameObject.transform.name == "jar") {
			if (coll.gameObject.name == "arr(Clone)"){
				sc.playArrowHitSound();



				//particle
				GameObject parentObj = Instantiate(Resources.Load ("bottleBlast_brown")) as GameObject;
				Destroy(parentObj,3);
				parentObj.transform.position = this.gameObject.transform.position;
				//particle

			
				Destroy (coll.gameObject);
				
				GameController.Arrows.Remove(coll.gameObject);
				
				// Destroy is deferred to the end of the frame, so this transform can still
				// position the score label on the next line.
				Destroy (this.gameObject);
				scoreobj.transform.position = this.transform.position;
				textDisplay.text = "500";
				GameController.score += 500;
				GameController.coinsearned += 1;
				// The label rises 200 units after a 1.5-second delay here, but after 0.5 seconds
				// in the fan branch.
				iTween.MoveTo (scoreobj, iTween.Hash ("y", scoreobj.transform.position.y + 200f, "delay", 1.5f, "easeType", "easeInQuint"));
				
				
				GameController.num_jars ++;
				iscoll = true;
				
			}}
		// The fan branch gives the same 500 points and num_jars increment as a jar.
		if (this.gameObject.transform.name == "fan" && coll.gameObject.name == "arr(Clone)") {
			sc.playArrowHitSound();
			{
				
				
				
				//particle
				GameObject parentObj = Instantiate(Resources.Load ("bottleBlast_brown")) as GameObject;
				Destroy(parentObj,3);
				parentObj.transform.position = this.gameObject.transform.position;
				//particle
				
				
				Destroy (coll.gameObject);
				
				GameController.Arrows.Remove(coll.gameObject);
				
				Destroy (this.gameObject);

				scoreobj.transform.position = this.transform.position;
				iTween.MoveTo (scoreobj, iTween.Hash ("y", scoreobj.transform.position.y + 200f, "delay",0.5f, "easeType", "easeInQuint"));
				textDisplay.text = "500";
				GameController.score += 500;
				GameController.coinsearned += 1;
				
				GameController.num_jars ++;
				iscoll = true;
				

		}
	}
	}
	
	/// <summary>
	/// When started as a coroutine, this reactivates ScoreClip after two seconds.
	/// </summary>
	IEnumerator DisplayCoin(){
		
		yield return new WaitForSeconds (2f);
		
		scoreobj.gameObject.SetActive (true);
		
	}
	void Update () {
	}
}
