using UnityEngine;

public class closemoneymanager : MonoBehaviour {

	public GameObject moneyMenu;
	// Use this for initialization
	void Start () 
	{
			
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}


	/// <summary>
	/// Only hides the panel, so it can be shown again later.
	/// </summary>
	public void moneymenuclose()
	{
		moneyMenu.SetActive (false);
	}
}
