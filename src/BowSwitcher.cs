/*
 * Shows one of six child bow models on this object and sets GameController.bowStrength to match
 * it. Start finds the six children by name, stores this instance in the static bows field, then
 * applies the static currentBow. A value written to currentBow before Start is therefore the bow
 * shown first. Later calls to switchTo through bows change the bow, but switchTo never updates
 * currentBow.
 */
using UnityEngine;

public class BowSwitcher : MonoBehaviour 
{
	/// <summary>
	/// Assigned in Start, so it stays null until this component has started.
	/// </summary>
	public static BowSwitcher bows;
	/// <summary>
	/// Read only in Start. Being static, it keeps its value when this object is destroyed and
	/// created again.
	/// </summary>
	public static int currentBow = 1;
	private GameObject bow1;
	private GameObject bow2;
	private GameObject bow3;
	private GameObject bow4;
	private GameObject bow5;
	private GameObject bow6;

	void Start () 
	{
		bows = this;
		// FindChild looks only at immediate children. If a child is missing it returns null, and
		// reading .gameObject then throws.
		bow1 = base.gameObject.transform.FindChild ("bow1").gameObject;
		bow2 = base.gameObject.transform.FindChild ("bow2").gameObject;
		bow3 = base.gameObject.transform.FindChild ("bow3").gameObject;
		bow4 = base.gameObject.transform.FindChild ("bow4").gameObject;
		bow5 = base.gameObject.transform.FindChild ("bow5").gameObject;
		bow6 = base.gameObject.transform.FindChild ("bow6").gameObject;

		switchTo (currentBow);
	}
	public void switchTo(int bno)
	{
		// Each branch enables one renderer and disables the other five. The GameObjects themselves
		// stay active.
		if (bno == 1) 
		{
			bow1.GetComponent<Renderer>().enabled = true;
			bow2.GetComponent<Renderer>().enabled = false;
			bow3.GetComponent<Renderer>().enabled = false;
			bow4.GetComponent<Renderer>().enabled = false;
			bow5.GetComponent<Renderer>().enabled = false;
			bow6.GetComponent<Renderer>().enabled = false;

			// Strength grows with the bow number: 4000, 4200, 4500, 4700, 4900, 5000.
			GameController.bowStrength = 4000;
		}
		else if (bno == 2) 
		{
			bow1.GetComponent<Renderer>().enabled = false;
			bow2.GetComponent<Renderer>().enabled = true;
			bow3.GetComponent<Renderer>().enabled = false;
			bow4.GetComponent<Renderer>().enabled = false;
			bow5.GetComponent<Renderer>().enabled = false;
			bow6.GetComponent<Renderer>().enabled = false;

			GameController.bowStrength = 4200;
		}
		else if (bno == 3) 
		{
			bow1.GetComponent<Renderer>().enabled = false;
			bow2.GetComponent<Renderer>().enabled = false;
			bow3.GetComponent<Renderer>().enabled = true;
			bow4.GetComponent<Renderer>().enabled = false;
			bow5.GetComponent<Renderer>().enabled = false;
			bow6.GetComponent<Renderer>().enabled = false;

			GameController.bowStrength = 4500;
		}
		else if (bno == 4) 
		{
			bow1.GetComponent<Renderer>().enabled = false;
			bow2.GetComponent<Renderer>().enabled = false;
			bow3.GetComponent<Renderer>().enabled = false;
			bow4.GetComponent<Renderer>().enabled = true;
			bow5.GetComponent<Renderer>().enabled = false;
			bow6.GetComponent<Renderer>().enabled = false;

			GameController.bowStrength = 4700;
		}
		else if (bno == 5) 
		{
			bow1.GetComponent<Renderer>().enabled = false;
			bow2.GetComponent<Renderer>().enabled = false;
			bow3.GetComponent<Renderer>().enabled = false;
			bow4.GetComponent<Renderer>().enabled = false;
			bow5.GetComponent<Renderer>().enabled = true;
			bow6.GetComponent<Renderer>().enabled = false;

			GameController.bowStrength = 4900;
		}
		else if (bno == 6) 
		{
			bow1.GetComponent<Renderer>().enabled = false;
			bow2.GetComponent<Renderer>().enabled = false;
			bow3.GetComponent<Renderer>().enabled = false;
			bow4.GetComponent<Renderer>().enabled = false;
			bow5.GetComponent<Renderer>().enabled = false;
			bow6.GetComponent<Renderer>().enabled = true;

			GameController.bowStrength = 5000;
		}
		else
		{
			// Any other number, such as 0 or 7, shows bow1 as in case 1 but sets strength to 5100.
			bow1.GetComponent<Renderer>().enabled = true;
			bow2.GetComponent<Renderer>().enabled = false;
			bow3.GetComponent<Renderer>().enabled = false;
			bow4.GetComponent<Renderer>().enabled = false;
			bow5.GetComponent<Renderer>().enabled = false;
			bow6.GetComponent<Renderer>().enabled = false;

			GameController.bowStrength = 5100;
		}
	}
}
