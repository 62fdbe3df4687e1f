using UnityEngine;

public class AppleManager : MonoBehaviour {
	
	/// <summary>
	/// Static and 0 when the apple field initialiser runs, so that default array is empty; the
	/// Inspector-serialised array replaces it.
	/// </summary>
	public static  int index;
	public int legthI;

	public GameObject[] apple=new GameObject[index] ;
	// Use this for initialization
	void Start () {
		// The level's apples to shoot, none shot yet; GameController and TargetAimScriptMe read these.
		PlayerPrefs.SetInt("TotalApplesToBeShoot", apple.Length);
		PlayerPrefs.SetInt("AppleShooted", 0);
		
	}

	void ActiveIsK()
	{
		// ActiveIsK loops to the static index while DeActiveIsK loops to legthI; either bound
		// above apple.Length throws.
		for (int i=0;i<index;i++)
		{
			if(apple[i]!=null)
			{
				apple[i].GetComponent<Rigidbody>().isKinematic=true;
			}
		}
	}

	void DeActiveIsK()
	{
		Debug.Log("DeActive");
		for (int i=0;i<legthI;i++)
		{
			Debug.Log(legthI);
			if(apple[i]!=null)
			{Debug.Log("False Apple");
				// Turning off kinematic and the Animator hands the apples to physics so they fall;
				// the small force starts the movement.
				apple[i].GetComponent<Rigidbody>().isKinematic=false;
				apple[i].GetComponent<Rigidbody>().AddForce(1f,1f,1f);
				// Requires an object named "appleHold" in the scene, else this throws.
				apple[i].gameObject.transform.parent=GameObject.Find("appleHold").transform;
				if(apple[i].GetComponent<Animator>())
				{
					apple[i].GetComponent<Animator>().enabled=false;
				}
				Debug.Log(i);
			
				
			}
		}
	}

	// Update is called once per frame
	void Update () {
	}
}
