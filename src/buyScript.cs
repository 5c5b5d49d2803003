using UnityEngine;

public class buyScript : MonoBehaviour {

    public carSelection selectmenu;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// This only opens the menu; buymenu.back closes it again.
    /// </summary>
    public void OpenMarket()
    {
        selectmenu.buyMenu.SetActive(true);
    }
}
