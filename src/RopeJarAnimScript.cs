/*
 * Swings the object forever between -80 and 80 degrees on X. Each iTween rotation's OnComplete
 * calls, by name, the method that starts the opposite swing.
 */
using UnityEngine;

public class RopeJarAnimScript : MonoBehaviour
{
	public float time = 1f;

	private void Start()
	{
		iTween.RotateTo(gameObject, iTween.Hash("x", -80, "time", time, "easeType", "easeInOutQuad", "OnComplete", "onComp1"));
	}

	private void onComp1()
	{
		print("tween COmpleted");
		iTween.RotateTo(gameObject, iTween.Hash("x", 80, "time", time, "easeType", "easeInOutQuad", "OnComplete", "onComp2"));
	}

	private void onComp2()
	{
		print("tween COmpleted");
		iTween.RotateTo(gameObject, iTween.Hash("x", -80, "time", time, "easeType", "easeInOutQuad", "OnComplete", "onComp1"));
	}
}
