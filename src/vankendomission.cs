/*
 * Runs the parking mission. It finds scene objects by tag or name, spawns a park spot at a random
 * point with a random time limit, and counts that time down. Four trigger flags record which
 * corner markers the car overlaps. When all four hold for three seconds, the car is stopped and a
 * button appears that spawns the soldier for the on-foot phase. It loads and shows money and score
 * from PlayerPrefs, and the soldier script reads and changes its fields.
 */
using UnityEngine;

public class vankendomission : MonoBehaviour {

    /// <summary>
    /// One flag per corner marker tagged park1 to park4; set on trigger enter and cleared on exit
    /// or by checkPark.
    /// </summary>
    public bool[] parkControl = new bool[4];

    public GameObject mesafeolcer;

    public GameObject gameOverMenu;
    public GameObject checkMsg;
    public GameObject[] parkPoint;
    public GameObject[] bombPoint;
    public GameObject touchManager;
    public GameObject park;
    public GameObject soldier;
    public GameObject araba;
    public GameObject arrow;
    public GameObject carCamera;
    public GameObject progressBar;
    public GameObject soldierSpawnPoint;
    
    //Kodun Game fonksyonunda gerekli
    public float time;
    public float totalTime;

    public int totalMoney;
    public int totalScore;
    /// <summary>
    /// Starts true so the first Update spawns a park spot; the soldier script sets it again after
    /// each bomb round.
    /// </summary>
    public bool gameStarted=true;
    public bool parkIsOkay;

    public GUIStyle inGameStyle;
    public Texture2D backCar;

    public int doLang;
	// Use this for initialization
	void Start () {
        // doLang 1 selects the first label set in OnGUI; any other value, including the default 0,
        // selects the other.
        doLang = PlayerPrefs.GetInt("lang");

        progressBar = GameObject.Find("progressbar");
        arrow = GameObject.FindGameObjectWithTag("arrow");

        parkPoint = GameObject.FindGameObjectsWithTag("parkpoint");
        bombPoint = GameObject.FindGameObjectsWithTag("moneyspawn");
        totalMoney = PlayerPrefs.GetInt("para");
        totalScore = PlayerPrefs.GetInt("puan");

        gameOverMenu = GameObject.Find("gameovermenu");
        mesafeolcer = GameObject.Find("distance");
        checkMsg = GameObject.FindGameObjectWithTag("checkmsg");
        gameOverMenu.SetActive(false);
        checkMsg.SetActive(false);

        araba = GameObject.FindGameObjectWithTag("araba");
        carCamera = GameObject.Find("CarCamera");
        soldierSpawnPoint = GameObject.FindGameObjectWithTag("soldierspawn");

        touchManager = GameObject.FindGameObjectWithTag("touchmanager");
        touchManager.SetActive(false);

        progressBar.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
        Game();
        
	}

    void TimeCount()
    {
        // The countdown pauses once the car has parked.
        if (parkIsOkay==false)
        {
            time -= Time.deltaTime;
            // Floor of the remaining seconds, e.g. time 2.7 shows 2; game over fires while time
            // lies in [0, 1).
            totalTime = Mathf.Floor(time);
            if (totalTime==0)
            {
                araba.SetActive(false);
                gameOverMenu.SetActive(true);
                mesafeolcer.SetActive(false);
            }
        }
    }

    void Game()
    {
        if (parkControl[0]==true&&parkControl[1]==true&&parkControl[2]==true&&parkControl[3]==true)
        {
            checkMsg.SetActive(true);
            progressBar.SetActive(true);
            // Rescheduled every frame while all four flags hold; any flag dropping cancels it, so
            // the car must stay parked three seconds.
            Invoke("checkPark",3f);
        }
        else
        {
            CancelInvoke("checkPark");
            progressBar.SetActive(false);
            checkMsg.SetActive(false);
        }

        ParkSpotSpawn();
        TimeCount();
    }

    void checkPark()
    {
        parkControl[0] = false;
        parkControl[1] = false;
        parkControl[2] = false;
        parkControl[3] = false;
        // Clearing the flags stops the check from rescheduling; parkIsOkay then freezes the timer
        // and shows the soldier button.
        araba.GetComponent<CarMove>().canControl = false;
        mesafeolcer.SetActive(false);
        parkIsOkay = true;
    }

    void SoldierSpawn()
    {
         carCamera.GetComponent<CarCameraScript>().enabled = false;
        // Disables the car camera before spawning the soldier; the soldier's reward button turns
        // it back on.
        carCamera.SetActive(false);
        Instantiate(soldier,soldierSpawnPoint.transform.position,soldierSpawnPoint.transform.rotation);
    }

    void ParkSpotSpawn()
    {
        if (gameStarted == true)
        {
            // Time limit is a whole number from 400 to 499 seconds, since Random.Range with ints
            // excludes the upper bound.
            time = Random.Range(400, 500);
            int x = Random.Range(0, parkPoint.Length);
            Instantiate(park, parkPoint[x].transform.position, parkPoint[x].transform.rotation);
            gameStarted = false;
        }
    }

    void OnTriggerEnter(Collider parknoktasi)
    {
        if (parknoktasi.gameObject.tag == "park1")
        {
            parkControl[0] = true;
        }
        if (parknoktasi.gameObject.tag == "park2")
        {
            parkControl[1] = true;
        }
        if (parknoktasi.gameObject.tag == "park3")
        {
            parkControl[2] = true;
        }
        if (parknoktasi.gameObject.tag == "park4")
        {
            parkControl[3] = true;
        }
    }

    void OnTriggerExit(Collider parknoktasi)
    {
        if (parknoktasi.gameObject.tag == "park1")
        {
            parkControl[0] = false;
        }
        if (parknoktasi.gameObject.tag == "park2")
        {
            parkControl[1] = false;
        }
        if (parknoktasi.gameObject.tag == "park3")
        {
            parkControl[2] = false;
        }
        if (parknoktasi.gameObject.tag == "park4")
        {
            parkControl[3] = false;
        }
    }

    void OnGUI()
    {
        if (doLang==1)
        {
            GUI.Label(new Rect(Screen.width - 300, (Screen.height / 2), 200, 50), "Total Money: " + totalMoney, inGameStyle);
            GUI.Label(new Rect(Screen.width - 300, (Screen.height / 2 - 30), 200, 50), "Total Score: " + totalScore, inGameStyle);
            GUI.Label(new Rect((Screen.width / 2) - 100, 20, 200, 50), "Time: " + totalTime, inGameStyle);
        }
        else
        {
            GUI.Label(new Rect(Screen.width - 300, (Screen.height / 2), 200, 50), "Toplam Para: " + totalMoney, inGameStyle);
            GUI.Label(new Rect(Screen.width - 300, (Screen.height / 2 - 30), 200, 50), "Toplam Puan: " + totalScore, inGameStyle);
            GUI.Label(new Rect((Screen.width / 2) - 100, 20, 200, 50), "Sure: " + totalTime, inGameStyle);
        }
        if (parkIsOkay==true)
        {
            if (GUI.Button(new Rect(200,200,200,200),backCar))
            {
                SoldierSpawn();
                touchManager.SetActive(true);
                // Clearing parkIsOkay hides the button and restarts the countdown while the
                // soldier is active.
                parkIsOkay = false;
            }
        }
    }
}
