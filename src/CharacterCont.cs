/*
 * Plays a character pose chosen by posName once at Start: three names crossfade a single clip,
 * while Pos1, Pos2 and Pos3 run coroutines that restart themselves after each full cycle. Each
 * cycle first checks anim and GameManager.levelFailed, so a failed level stops the loop at the
 * next restart. Pos3 also switches the visible apple between appleLeft and appleRight, and uses
 * the left apple's start position captured in Start.
 */
using UnityEngine;
using System.Collections;

public class CharacterCont : MonoBehaviour {
	
	public string posName="Pos2";
	 Vector3 appleLeftPos,appleRightPos;
	Animation anim;
	
	public GameObject appleRight,appleLeft;
	
	void Start () {
		// Both apple positions are stored only when appleLeft is set, and the code reads
		// appleRight whenever appleLeft is set.
		if(appleLeft)
		{
			appleLeftPos=appleLeft.transform.position;
			appleRightPos=appleRight.transform.position;
		}
		anim=GetComponent<Animation>();
		ApplyPos();
	}
	
	void ApplyPos ()
	{
		// Matching is case-sensitive, and a posName outside these six cases plays nothing.
		switch(posName)
		{
		case "set":
			{
				anim.CrossFade("Set");
				break;
			}
		case "Idle":
			{
				anim.CrossFade("IdleState");
				break;
			}
		case "Tpose":
			{
				anim.CrossFade("Tpos");
				break;
			}
			
		case "Pos1":
			{
				StartCoroutine("Pos1");
				break;
			}
			
		case "Pos2":
			{
				StartCoroutine("Pos2");
				break;
			}
		case "Pos3":
			{
				StartCoroutine("Pos3");
				break;
			}
		}
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	
	
	IEnumerator Pos1 () {
		
		if(anim && !GameManager.levelFailed)
		{
			anim.CrossFade("CSawIdle");
			yield return new WaitForSeconds(0.5f);

			anim.CrossFade("Csaw");
			Debug.Log("Left Hand Playing");
			yield return new WaitForSeconds(0.625f);
			anim.CrossFade("CSawIdle");
			yield return new WaitForSeconds(0.5f);
			anim.CrossFade("Csaw1");
			yield return new WaitForSeconds(0.792f);
			
			// One cycle lasts 0.5 + 0.625 + 0.5 + 0.792 = 2.417 s before it restarts.
			StartCoroutine("Pos1");
		}
	}
	
	
	IEnumerator Pos2 () {
		if(anim && !GameManager.levelFailed)
		{
			
			anim.CrossFade("Idle");
			yield return new WaitForSeconds(0.5f);
				anim.CrossFade("LeftHand");
			Debug.Log("Left Hand Playing");
			yield return new WaitForSeconds(1f);
			anim.CrossFade("Idle");
			yield return new WaitForSeconds(0.5f);
			anim.CrossFade("RightHand");
			yield return new WaitForSeconds(1f);
			// One cycle lasts 0.5 + 1 + 0.5 + 1 = 3 s before it restarts.
			StartCoroutine("Pos2");
			
		}
	}
	IEnumerator Pos3 () {
		if(anim && !GameManager.levelFailed)
		{
			if(appleLeft)
			{
				appleRight.SetActive(true);
				appleLeft.SetActive(false);
			}
			anim.CrossFade("Idle");
			yield return new WaitForSeconds(0.5f);
			Debug.Log("Happen Here");
			anim.CrossFade("singleHand");

			if(appleLeft)
			{
				appleLeft.SetActive(false);
				appleRight.SetActive(true);
				// Puts the left apple back at the position it had in Start, once per cycle.
				appleLeft.transform.position=appleLeftPos;
			}
			yield return new WaitForSeconds(1.792f);
			anim.CrossFade("IdleS2");

			if(appleLeft)
			{	appleRight.SetActive(false);
				appleLeft.SetActive(true);
			}
			yield return new WaitForSeconds(0.5f);
			if(appleLeft)
			{	appleRight.SetActive(false);
				appleLeft.SetActive(true);
			}
			anim.CrossFade("singleHand2");
			yield return new WaitForSeconds(1.792f);
			anim.CrossFade("Idle");
			yield return new WaitForSeconds(0.5f);
			
			StartCoroutine("Pos3");
			
		}
	}
}
