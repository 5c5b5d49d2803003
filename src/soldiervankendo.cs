/*
 * Drives an on-foot bomb phase. On start it gathers scene objects by tag, hides the car arrow, the
 * mobile controls and the park spot's collider, and spawns one bomb at a random cargo spot.
 * Staying in the bomb's trigger for three seconds removes the bomb and enables the park spot.
 * Reaching the spot then shows a button that hands control back to the car and saves the reward.
 * It reads and changes state on the vankendomission instance, including its timer.
 */
using UnityEngine;

public class soldiervankendo : MonoBehaviour {
    public GameObject[] bombSpawn;
    public GameObject bombMaterial;

    public GameObject bombaArrow;
    public GameObject arabaArrow;

    public vankendomission Araba;
    public GameObject parkspot;
    public GameObject mobileControl;

    public bool arabayaBin;
    public bool imhaEdiliyor;
    public bool bombaImhaEdildi;


    public bool bombs = true;

    public Texture2D backCar;
    public GameObject Soldier;
	// Use this for initialization
	void Start () {
        Soldier = GameObject.FindGameObjectWithTag("Player");
        bombSpawn = GameObject.FindGameObjectsWithTag("cargospot");
        bombaArrow = GameObject.FindGameObjectWithTag("bombarrow");
        arabaArrow = GameObject.FindGameObjectWithTag("cararrow");
        Araba = FindObjectOfType<vankendomission>();
        parkspot = GameObject.FindGameObjectWithTag("carspot");
        // Disabled until the bomb is gone, so the car spot can't be triggered first.
        parkspot.GetComponent<BoxCollider>().enabled = false;
        arabaArrow.SetActive(false);
        mobileControl = GameObject.FindGameObjectWithTag("mobilecontrol");
        mobileControl.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
        Game();
	}

    void Game()
    {
        if (imhaEdiliyor==true)
        {
            Araba.progressBar.SetActive(true);
            Araba.checkMsg.SetActive(true);
            // Called every frame while imhaEdiliyor holds; leaving the trigger cancels the pending
            // call, so the player must stay three seconds.
            Invoke("bombadefeat",3f);
        }
        else
        {
            Araba.progressBar.SetActive(false);
            Araba.checkMsg.SetActive(false);
            CancelInvoke("bombadefeat");
        }
        bomb();
        // When the mission timer hits zero, the soldier is hidden and the game-over menu is shown.
        if (Araba.totalTime == 0)
        {
            Soldier.SetActive(false);
            Araba.gameOverMenu.SetActive(true);
            Araba.carCamera.SetActive(true);
        }
    }

    void bombadefeat()
    {
        bombaArrow.SetActive(false);
        arabaArrow.SetActive(true);
        // Finds the spawned bomb by its instantiated clone name.
        GameObject obje = GameObject.Find("bomb(Clone)");
        Destroy(obje);
        imhaEdiliyor = false;
        bombaImhaEdildi = true;
        parkspot.GetComponent<BoxCollider>().enabled = true;
    }

    void bomb()
    {
        // Rolls an index every frame, but the bombs flag allows only one spawn.
        int bombId=Random.Range(0,bombSpawn.Length);
        if (bombs==true)
        {
            Instantiate(bombMaterial,bombSpawn[bombId].transform.position,bombSpawn[bombId].transform.rotation);
            bombs = false;
        }
    }

    void OnTriggerEnter(Collider bomba)
    {
        if (bomba.gameObject.tag=="bomb")
        {
            imhaEdiliyor=true;
        }
        if(bomba.gameObject.tag=="carspot")
        {
            arabayaBin=true;
        }
    }
    void OnTriggerExit(Collider bomba)
    {
        if (bomba.gameObject.tag == "bomb")
        {
            imhaEdiliyor = false;
        }
        if (bomba.gameObject.tag == "carspot")
        {
            arabayaBin = false;
        }
    }
    void OnGUI()
    {
        if (arabayaBin==true&&bombaImhaEdildi==true)
        {
            if(GUI.Button(new Rect(200,200,200,200),backCar))
            {
                mobileControl.SetActive(true);
                // Reward of 400 score and 200 money, written to PlayerPrefs right away.
                Araba.totalScore += 400;
                Araba.totalMoney += 200;
                PlayerPrefs.SetInt("para", Araba.totalMoney);
                PlayerPrefs.SetInt("puan", Araba.totalScore);
                Araba.touchManager.SetActive(false);
                Araba.carCamera.SetActive(true);
                
                Araba.carCamera.GetComponent<CarCameraScript>().enabled = true;
                Araba.GetComponent<CarMove>().canControl = true;
                Araba.mesafeolcer.SetActive(true);

                Destroy(Soldier);
                GameObject obje = GameObject.Find("parkspot(Clone)");
                Destroy(obje);
                // Ends the on-foot phase; setting gameStarted makes vankendomission spawn a fresh
                // park spot and reset its timer on its next Update.
                Araba.gameStarted = true;
            }
        }
    }
}
