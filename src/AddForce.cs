/*
 * Moves a train each frame along the line from its "backdir" child to its "frontdir" child, and
 * stops it on collision. The step is Speed, or the static Speed2 or Speed3 when SecondTrain or
 * ThirdTrain is set. A "Finish2" tag zeroes that step, a "Finish" name loads "levelcomplete" and
 * an "Obstacle" tag starts the crash sequence. The static flags and speeds are shared and outlive
 * scene loads, so Start resets them.
 */
using UnityEngine;

public class AddForce : MonoBehaviour {
	
	public float Speed = 0.043f;
	GameObject fr;
	GameObject bk;
	public static bool TrainStart;
	
	public static string Levels;
	public static bool Traincrash;
	GameObject blast;
	public static bool Timer;
	GameObject AllButtons;
	public static bool TrainMove;
	public bool SecondTrain;
	
	public bool ThirdTrain;
	
	
	Vector3 dir;
	public static AddForce instance;
	
	
	public static float Speed2 = 0.04f;
	public static float Speed3 = 0.039f;
	
	void Start () {
		instance = this;
		Speed2 = 0.04f;
		Speed3 = 0.039f;
		Timer=false;
		TrainStart = false;
		Traincrash = false;
		TrainMove = false;
		blast = Resources.Load("Explosion") as GameObject;
		AllButtons=GameObject.Find("All Buttons");
		fr = transform.FindChild("frontdir").gameObject;
		bk = transform.FindChild("backdir").gameObject;
		Screen.sleepTimeout = -1;
		
	}

	void Awake(){
		Application.targetFrameRate = 60;
	}
	
	/// <summary>
	/// Steps are per frame and not scaled by time, so 0.043 at the 60 fps target moves about 2.58
	/// units a second; SecondTrain wins if both flags are set.
	/// </summary>
	void  Update (){
		dir = fr.transform.position - bk.transform.position;
		dir.Normalize();

		if(!SecondTrain && !ThirdTrain)
		{
			transform.position += dir * Speed;

		}
		else if(SecondTrain)
		{
			transform.position += dir * Speed2;
			
		}
		else if(ThirdTrain)
		{
			transform.position += dir * Speed3;
		}
		
	}
	
	void  LoadLevel () {
		Application.LoadLevel(Levels);
	}
	
	void OnCollisionEnter(Collision col) {
		if(col.gameObject.tag =="Finish2" && SecondTrain)
		{
			Speed2 = 0;
			print(Speed2+":=speed2..");
		}
		if(col.gameObject.tag =="Finish2" && ThirdTrain)
		{
			Speed3 = 0;
			print(Speed3+":=speed3..");
		}
		if(col.gameObject.tag =="Finish2"){
			
			
			Speed = 0;
		}
		if(col.gameObject.name == "Finish")
		{
			Speed = 0;
			TrainMove =true;
			Application.LoadLevel("levelcomplete");
		}
		
		
		if(col.gameObject.tag== "Obstacle"){
			CheckTraincrash();
			
			
		}
	}
	
	/// <summary>
	/// Only Speed is zeroed here, and the explosion is removed after 2 seconds.
	/// </summary>
	public void CheckTraincrash()
	{
		Speed = 0;
		Traincrash = true;
		if(AllButtons){
			AllButtons.SetActive(false);
		}
		GameObject ObjNew =(GameObject) Instantiate(blast, transform.position, Quaternion.identity);
		Destroy(ObjNew, 2f);
		Invoke("LevelFailAd",2.1f);
		
	}
	
	void LevelFailAd(){
		print(" add in Level Fail");
	}
}
