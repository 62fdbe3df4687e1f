using UnityEngine;
using UnityEngine.UI;

public class Store : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{

	}
    /// <summary>
    /// The chosen product number goes to the shared purchaser unchanged.
    /// </summary>
    public void Buy(int product)
    {
        Purchaser.Instance.BuyProductID(product);
    }
}
