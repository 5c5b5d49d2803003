using UnityEngine;

/// <summary>
/// Attach this script to an empty gameobject named "Game Manager" if you do not have one 
/// already. This attaches to the main menu.
/// </summary>

public class moneymanager : MonoBehaviour 
{
		
	//Adding a GUIStyle variable allows to create a new style which can be applied to any GUI Text or Label element. 
	public GUIStyle mainStyle;

	public int totalMoney;
    public int totalScore;

	static moneymanager kept;

	// Use this for initialization
	void Start () 
	{

        // Kept across scene loads so the money label stays on screen; the copy that each return to
        // the menu brings is removed, so only the first manager draws the label.
        if (kept != null)
        {
            Destroy(this);
            return;
        }
        kept = this;
        DontDestroyOnLoad(gameObject);

        // Money is read here and again each frame in Update, so later writes to "para" reach this label.
        totalMoney = PlayerPrefs.GetInt("para");
    }


	// Update is called once per frame
	void Update () { totalMoney = PlayerPrefs.GetInt("para"); }
    
            


	//displaying the money on screen
	//but this uses the GUI sytem
	void OnGUI()
	{
		//display the data, creating a label based on GUI.Label
		GUI.Label(new Rect(20, 20, 200, 50), "Total Money: " + totalMoney, mainStyle);
	}
}
