/*
 * Handles an arrow hitting one body part of a target character. OnTriggerEnter reacts only to
 * objects named "arr(Clone)". It sets the LevelFailed message, spawns blood and sends DeActiveIsK
 * to the level object, where AppleManager's version releases the apples. It then swaps the flying
 * arrow for a kinematic copy stuck to this part, plays a hit clip on dummychar that matches the
 * tag, and calls AnimateChar. AnimateChar plays the hit sound. When no ragdoll clone is in the
 * scene, it also reports the failure to the GameManager, destroys the character and pins a bloody
 * arrow to the finger object.
 */
using UnityEngine;
using System.Collections;

public class OnTriggerAnim : MonoBehaviour {
	
	public static string currentDiename;
	public  GameObject CharacterObj, dummychar;
	private Vector3 headApplePos;
	private bool blueRagDoll, animating;
	public string s;
	GameObject headApp;

	Animation charAnimation;
	GameObject lev;
	GameObject charact;
    
	public string isSet;
	bool playShot;
	
	// Use this for initialization
	void Start () {


	
	}

	string idlePosName;
	void SetIdlePosName ()
	{
		// Maps levels 1 to 10 to idle clip names, and some names are shared (levels 4 and 6 both
		// use level6). Any other level leaves idlePosName unchanged.
		switch (PlayerPrefs.GetInt ("Level")) {
		case 1:
			idlePosName="Idle";
			break;
		case 2:
			idlePosName="IdleT";
			break;
		case 3:
			idlePosName="level3";
			break;
		case 4:
			idlePosName="level6";
			break;
		case 5:
			idlePosName="level5";
			break;
		case 6:
			idlePosName="level6";
			break;
		case 7:
			idlePosName="IdleT";
			break;
			
		case 8:
			idlePosName="level3";
			break;
		case 9:
			idlePosName="level5";
			Debug.Log ("Level5   Pos");
			break;
		case 10:
			idlePosName="IdleT";
			break;
		default:
			break;
		}
	}

	int randomNumber;
	GameObject shootArrow;
	string colliderName;
	GameObject bloodEffect;
	void OnTriggerEnter(Collider coll) {
		if (coll.gameObject.name == "arr(Clone)") {

					// randomNumber picks one of five fail messages, and a value outside 0 to 4
					// keeps whatever text LevelFailed already holds.
					if(randomNumber==0)
					{
						LevelFailed.levelFailText="You need to be accurate while shooting the target.";
						LevelFailed.showText="  You need to be accurate\nwhile shooting the target.";
					}
					else if(randomNumber==1)
					{
						LevelFailed.levelFailText="Just Focus and keep aiming.";
						LevelFailed.showText="Just Focus and\n  keep aiming.";
					}
					else if(randomNumber==2)
					{
						LevelFailed.levelFailText="The First Lesson of Archery is to Focus. Better try next time!";
						LevelFailed.showText="The First Lesson of\nArchery is to Focus.\nBetter try next time!";
					}
					else if(randomNumber==3)
					{
						LevelFailed.levelFailText="Stay ambitious, stay focus to hit the bullsEye, next time!";
						LevelFailed.showText="                Stay ambitious,\nstay focus to hit the bullsEye,\n                       next time!";
					}
					else if(randomNumber==4)
					{
						LevelFailed.levelFailText="You need to be accurate while shooting the target.";
						LevelFailed.showText="  You need to be accurate\nwhile shooting the target.";
					}

				bloodEffect=Instantiate(Resources.Load("BloodEffect"),coll.transform.position, coll.transform.rotation)as GameObject;

				// Level objects are named "Level" plus the saved level number, for example Level3,
				// while classic mode always uses Level1.
				if(!MenuPage.classicMode)
					GameObject.Find("Level"+PlayerPrefs.GetInt("Level").ToString()).SendMessage("DeActiveIsK");
				else
					GameObject.Find("Level1").SendMessage("DeActiveIsK");
				Debug.Log (PlayerPrefs.GetInt("Level"));


			// Destroy takes effect at the end of the frame, so coll.transform can still be read
			// below to place the stuck arrow.
			Destroy(coll.gameObject);
			Transform coll_ = coll.gameObject.transform;

		

			playShot = true;

			shootArrow =Instantiate (Resources.Load("arrMe")as GameObject)as GameObject;

			// Because the copy is kinematic and parented to this part, it follows the body instead
			// of falling.
			shootArrow.GetComponent<Rigidbody>().isKinematic=true;
			shootArrow.transform.position=coll.transform.position;
			shootArrow.gameObject.transform.parent=this.transform;
			shootArrow.transform.rotation = coll.transform.rotation;

			Debug.Log (this.gameObject.tag);
			if(this.gameObject.tag=="ragHead")
			{
				// Range with int arguments excludes the upper bound, so this gives 0 or 1 and
				// chooses between Head and Head1.
				int randomNum=Random.Range(0,2);
				dummychar.SetActive(true);
				if(randomNum==0)
				{
					dummychar.GetComponent<Animation>().CrossFade("Head");
				}
				if(randomNum==1)
				{
					dummychar.GetComponent<Animation>().CrossFade("Head1");
				}

			}

			if(this.gameObject.tag=="ragLHand")
			{
				dummychar.SetActive(true);
				dummychar.GetComponent<Animation>().CrossFade("LHand");
			}

			if(this.gameObject.tag=="ragRHand")
			{
				dummychar.SetActive(true);
				dummychar.GetComponent<Animation>().CrossFade("RHand");
			}

			if(this.gameObject.tag=="ragMiddle")
			{
				dummychar.SetActive(true);
				dummychar.GetComponent<Animation>().CrossFade("Chest");
			}

			AnimateChar(coll);
		}
	}
	void CheckHitPoint (GameObject ragdoll)
	{
	}
	void AnimateChar(Collider coll)
	{

		AudioSource.PlayClipAtPoint (Resources.Load ("HitPerson") as AudioClip, GameObject.FindWithTag ("MainCamera").transform.position);

			Debug.Log(coll.transform.parent);


		GameObject lev_;
		if(!MenuPage.classicMode)
			lev_=GameObject.Find("Level"+PlayerPrefs.GetInt("Level").ToString());
		else
			lev_=GameObject.Find("Level1");
		
		// Both branches leave charact set to CharacterObj, which is the object destroyed below on
		// failure.
		if(lev_.transform.FindChild("TChar")!=null &&  PlayerPrefs.GetInt("Level")<11)
		{
			charact=lev_.transform.FindChild(currentDiename).gameObject;
			charact=CharacterObj;
		}
		else
		{
			charact=CharacterObj;
		}

		// The failure path runs only while no ragdoll clone exists in the scene.
		if(GameObject.Find("TCharRag(Clone)")==null)
		{
			GameObject.FindWithTag("GameManager").SendMessage("LevelFailByTime");
			Destroy(charact);

			if(GameObject.Find(this.transform.gameObject.name)!=null)
			{
				GameObject temp=null;
				
				Debug.Log(this.transform.gameObject.name);
				GameObject shootArrow =Instantiate (Resources.Load("arrMe")as GameObject)as GameObject;
				Debug.Log(shootArrow.tag);
				shootArrow.GetComponent<Rigidbody>().isKinematic=true;
				shootArrow.transform.position=coll.transform.position;
				shootArrow.transform.rotation = coll.transform.rotation;
				GameObject finger=GameObject.Find("finger");

				
				GameObject bloodyShot1 =(GameObject) Instantiate (Resources.Load("BloodFlood"), coll.transform.position, coll.transform.rotation);
				shootArrow.transform.parent=finger.transform;
				// bloodEffect comes from OnTriggerEnter, which creates it before calling
				// AnimateChar.
				bloodEffect.transform.parent=shootArrow.transform;
				bloodyShot1.gameObject.transform.parent=shootArrow.transform;
				AudioSource.PlayClipAtPoint (Resources.Load ("LEVELFAIL") as AudioClip, GameObject.FindWithTag ("MainCamera").transform.position);
				GameObject.Find("GameManager").SendMessage("SecondSoundLevelFail");
			}

			playShot=false;
		}

	}

	 void ChangeCamPos()
	{
		Camera cam = Camera.main;
		// A path starting with "/" matches only a root object named TCharRag(Clone) that has a
		// child Camera1, and that camera then takes the main camera's position and rotation.
		if (GameObject.Find ("/TCharRag(Clone)/Camera1")) {
			GameObject cam2 = GameObject.Find ("/TCharRag(Clone)/Camera1");
			cam2.transform.position = cam.transform.position;
			cam2.transform.rotation = cam.transform.rotation;
		}

	}

	

	string anim;
	/// <summary>
	/// The 4-second wait delays the LevelFail message until after currentLevel has been set to 1.
	/// </summary>
	IEnumerator Reset () {
		PlayerPrefs.SetInt("currentLevel",1);
		PlayerPrefs.GetInt("currentLevel");

		yield return new WaitForSeconds (4f);
		   
		playShot=true;
		GameObject.FindWithTag("GameManager").SendMessage("LevelFail");
		Debug.Log("Reset");

	}
	
	// Update is called once per frame
	void Update () {
	}
}
