using UnityEngine;

public class buymenu : MonoBehaviour {

    public GameObject buyMenu;
    public carSelection arabasec;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
   
    public void back()
    {
        buyMenu.SetActive(false);
    }
    /// <summary>
    /// Only forwards the purchase to carSelection.purchasecars.
    /// </summary>
    public void buyCar()
    {
        arabasec.purchasecars();
    }
}
