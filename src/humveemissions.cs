/*
 * Drives the driving and parking part of a round. Update calls Game, which spawns one park spot at
 * a random "parkpoint" with a random clock whenever gameStarted is true, reads the four corner
 * flags set by the triggers, and ticks the clock. Holding all four corners for three seconds runs
 * checkPark, which stops car control, pauses the clock and shows a button; pressing it turns off
 * the car camera and spawns a soldier. soldierhumvee later sets gameStarted back to true, which
 * begins the next round.
 */
using UnityEngine;

public class humveemissions : MonoBehaviour {
    public GameObject mesafeolcer;
    public GameObject gameOverMenu;//oyun bitince acilacak menu objesi
    public GameObject checkMsg;//arabayi parkspota birakiginda cikacak msg objesi
    public GameObject[] parkPoint;//level basladiginda cikacak park spotlarinin bulundugu nokta
    public GameObject[] bombPoint;//bomabnin cikacagi nokta
    public GameObject touchManager;
    public GameObject park;//park stand
    public GameObject soldier;//asker
    public GameObject araba;
    public GameObject arrow;
    public GameObject carCamera;
    public GameObject progressBar;
    public GameObject soldierSpawnPoint;
    public float time;
    public float totalTime;
    public int totalMoney;
    public int totalScore;
    public bool parkIsOkay;
    public GUIStyle inGameStyle;
    public Texture2D backCar;
    public int doLang;
    /// <summary>
    /// Starts true so the first Update spawns the first park spot; ParkSpotSpawn clears it, and
    /// soldierhumvee sets it again once the bomb part is done.
    /// </summary>
    public bool gameStarted = true;
    public bool[] parkControl = new bool[4];
	void Start ()
    {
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
	void Update ()
    {
        Game();
	}
    void TimeCount()
    {
        // The clock runs only while no finished park is waiting on the button, so parkIsOkay
        // pauses it.
        if (!parkIsOkay)
        {
            time -= Time.deltaTime;
            totalTime = Mathf.Floor(time);
            if (totalTime == 0)
            {
                araba.SetActive(false);
                gameOverMenu.SetActive(true);
                mesafeolcer.SetActive(false);
            }
        }
    }
    void Game()
    {
        if(parkControl[0]&&parkControl[1]&&parkControl[2]&&parkControl[3])
        {
            checkMsg.SetActive(true);
            progressBar.SetActive(true);
            // This is queued every frame while all four corners are inside, and leaving cancels
            // the queue.
            Invoke("checkPark",3.0f);
        }
        else
        {
            checkMsg.SetActive(false);
            progressBar.SetActive(false);
            // checkPark clears the flags, which sends the next frame here; this CancelInvoke then
            // drops the calls queued on the frames after the first one fired.
            CancelInvoke("checkPark");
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
        // Control is taken away on the tagged car object, and the distance meter is hidden;
        // soldierhumvee turns both back on later.
        araba.GetComponent<CarMove>().canControl = false;
        mesafeolcer.SetActive(false);
        parkIsOkay = true;
    }
    void SoldierSpawn()
    {
        // Both the camera script and its object are switched off; soldierhumvee enables both again
        // when the player returns to the car.
        carCamera.GetComponent<CarCameraScript>().enabled = false;
        carCamera.SetActive(false);
        Instantiate(soldier,soldierSpawnPoint.transform.position,soldierSpawnPoint.transform.rotation);
    }
    void ParkSpotSpawn()
    {
        if (gameStarted)
        {
            // The int overload gives 400 to 499 seconds, and each new spot restarts the clock
            // within that range.
            time = Random.Range(400, 500);
            int x = Random.Range(0, parkPoint.Length);
            Instantiate(park, parkPoint[x].transform.position, parkPoint[x].transform.rotation);
            gameStarted = false;
        }
    }
    void OnTriggerEnter(Collider parknoktasi)
    {
        // Tags park1 to park4 map to indices 0 to 3; other tags are ignored.
        if(parknoktasi.gameObject.tag == "park1")
        {
            parkControl[0] = true;
        }
        if(parknoktasi.gameObject.tag == "park2")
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
        if(doLang == 1)
        {
            GUI.Label(new Rect(Screen.width-300,Screen.height/2,200,50),"Total Money: "+totalMoney,inGameStyle);
            GUI.Label(new Rect(Screen.width-300,Screen.height/2-30,200,50),"Total Score: "+totalScore,inGameStyle);
            GUI.Label(new Rect(Screen.width/2-100,20,200,50),"Time: "+totalTime,inGameStyle);
        }
        else
        {
            GUI.Label(new Rect(Screen.width - 300, Screen.height / 2, 200, 50), "Toplam Para: " + totalMoney, inGameStyle);
            GUI.Label(new Rect(Screen.width - 300, Screen.height / 2 - 30, 200, 50), "Toplam Puan: " + totalScore, inGameStyle);
            GUI.Label(new Rect(Screen.width / 2 - 100, 20, 200, 50), "Sure: " + totalTime, inGameStyle);
        }
        // The button appears only after checkPark; pressing it clears parkIsOkay, which hides the
        // button and restarts the clock for the soldier part.
        if (parkIsOkay)
        {
            if (GUI.Button(new Rect(200, 200, 200, 200), backCar))
            {
                SoldierSpawn();
                touchManager.SetActive(true);
                parkIsOkay = false;
            }
        }
    }
}
