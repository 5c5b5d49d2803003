using UnityEngine;

/// <summary>
/// Attach this script to an empty gameobject named "Game Manager" if you do not have one 
/// already. This attaches to the main menu.
/// </summary>

public class menumanager : MonoBehaviour 
{
	public int hangiAraba;
	public GameObject arabaSpawn;

	//Adding a GUIStyle variable allows to create a new style which can be applied to any GUI Text or Label element. 
	public GUIStyle mainStyle;

    public bool deleteAll = false;

    public GameObject[] arabalar = new GameObject[10];

    public int language;

    public lang doLang;
	
	// Use this for initialization
	void Start () 
	{

        // A lang component must be in the scene.
        doLang = GameObject.FindObjectOfType<lang>();


        // The language is read and applied before the optional wipe below, so it takes effect even
        // when deleteAll clears it.
        language = PlayerPrefs.GetInt("lang");

        if(language == 1)
        {
            doLang.English();
        }
        if (language == 2)
        {
            doLang.Turkish();
        }

        // Clears every saved key, including money, ownership and the selected car. The car read
        // next is then 0.
        if (deleteAll == true)
        {
            PlayerPrefs.DeleteAll();

        }
        //every game manager has an empty game object on the scene, attached to the script
        //this looks for that object
        arabaSpawn = GameObject.Find("arabaspawn");


        //get from player prefs which car is used
       

        hangiAraba = PlayerPrefs.GetInt("araba");

        
        // Spawns arabalar[hangiAraba - 1]. Both 0 and 1 use the first car, and values above 10
        // spawn nothing.
        if (hangiAraba == 0)
        {
            GameObject araba = Instantiate(arabalar[0], arabaSpawn.transform.position, arabaSpawn.transform.rotation) as GameObject;
            // Forces the copy active, so it appears even if the prefab was stored inactive.
            araba.SetActive(true);
        }

        if (hangiAraba == 1)
        {
            GameObject araba = Instantiate(arabalar[0], arabaSpawn.transform.position, arabaSpawn.transform.rotation) as GameObject;
            araba.SetActive(true);
        }

        if (hangiAraba == 2)
        {
            GameObject araba = Instantiate(arabalar[1], arabaSpawn.transform.position, arabaSpawn.transform.rotation) as GameObject;
            araba.SetActive(true);
        }

        if (hangiAraba == 3)
        {
            GameObject araba = Instantiate(arabalar[2], arabaSpawn.transform.position, arabaSpawn.transform.rotation) as GameObject;
            araba.SetActive(true);
        }
        if (hangiAraba == 4)
        {
            GameObject araba = Instantiate(arabalar[3], arabaSpawn.transform.position, arabaSpawn.transform.rotation) as GameObject;
            araba.SetActive(true);
        }

        if (hangiAraba == 5)
        {
            GameObject araba = Instantiate(arabalar[4], arabaSpawn.transform.position, arabaSpawn.transform.rotation) as GameObject;
            araba.SetActive(true);
        }

        if (hangiAraba == 6)
        {
            GameObject araba = Instantiate(arabalar[5], arabaSpawn.transform.position, arabaSpawn.transform.rotation) as GameObject;
            araba.SetActive(true);
        }

        if (hangiAraba == 7)
        {
            GameObject araba = Instantiate(arabalar[6], arabaSpawn.transform.position, arabaSpawn.transform.rotation) as GameObject;
            araba.SetActive(true);
        }

        if (hangiAraba == 8)
        {
            GameObject araba = Instantiate(arabalar[7], arabaSpawn.transform.position, arabaSpawn.transform.rotation) as GameObject;
            araba.SetActive(true);
        }

        if (hangiAraba == 9)
        {
            GameObject araba = Instantiate(arabalar[8], arabaSpawn.transform.position, arabaSpawn.transform.rotation) as GameObject;
            araba.SetActive(true);
        }

        if (hangiAraba == 10)
        {
            GameObject araba = Instantiate(arabalar[9], arabaSpawn.transform.position, arabaSpawn.transform.rotation) as GameObject;
            araba.SetActive(true);
        }


	}


}
