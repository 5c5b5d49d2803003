/*
 * Runs a timed collection mission. Start loads saved money, score and language, hides the overlay
 * objects and places one money pickup at every "moneyspawn" point. Touching a pickup counts it and
 * destroys it. The tenth pickup pays 200 score and 50 money, refills the 120-second clock, clears
 * leftover pickups, saves the totals and respawns the full set three seconds later. TimeCount ends
 * the mission when the clock runs out.
 */
using UnityEngine;

public class hummermission : MonoBehaviour {
    public GameObject gameOverMenu;
    public GameObject checkMsg;
    public GameObject money;
    public GameObject distanceManager;
    public GameObject touchManager;
    public GameObject[] moneySpawn;
    public GameObject progressBar;
    public int totalMoney;
    public int totalScore;
    public int moneyScore;
    public float time;
    public float totalTime;
    public int doLang;
    public GUIStyle inGameStyle;
    // Use this for initialization
    void Start ()
    {
        doLang = PlayerPrefs.GetInt("lang");
        totalMoney = PlayerPrefs.GetInt("para");
        totalScore = PlayerPrefs.GetInt("puan");
        gameOverMenu = GameObject.Find("gameovermenu");
        gameOverMenu.SetActive(false);
        moneySpawn = GameObject.FindGameObjectsWithTag("moneyspawn");
        checkMsg = GameObject.FindGameObjectWithTag("checkmsg");
        checkMsg.SetActive(false);
        distanceManager = GameObject.Find("distance");
        distanceManager.SetActive(false);
        touchManager = GameObject.FindGameObjectWithTag("touchmanager");
        touchManager.SetActive(false);
        progressBar = GameObject.Find("progressbar");
        progressBar.SetActive(false);
        moneyScore = 0;
        // The clock is set here, so any value given in the Inspector is overwritten at start.
        time = 120;
        
        MoneyCreate();
	}
	
	// Update is called once per frame
	void Update ()
    {
        TimeCount();
    }    
    void MoneyCreate()//para spawn...
    {
        foreach (GameObject noktaPara in moneySpawn)
        {
            Instantiate(money,noktaPara.transform.position,noktaPara.transform.rotation);
        }
    }  
    void TimeCount()
    {
        time -= Time.deltaTime;
        totalTime = Mathf.Floor(time);
        // Game over runs on each frame while time is between 0 and 1; for example, 0.6 floors to
        // 0.
        if(totalTime == 0)
        {
            GameObject car = GameObject.FindGameObjectWithTag("araba");
            car.SetActive(false);
            gameOverMenu.SetActive(true);
        }
    }
    void OnTriggerEnter(Collider para)
    {
        // Instantiated pickups carry the prefab name plus "(Clone)", so only spawned money
        // matches; this check uses the name, while the cleanup below uses the "money" tag.
        if(para.gameObject.name == "money(Clone)")
        {
            moneyScore++;
            Destroy(para.gameObject);
            // A round needs ten pickups, so the count can only reach 10 from one wave if the scene
            // has at least ten moneyspawn points.
            if (moneyScore==10)
            {
                moneyScore = 0;
                totalScore += 200;
                totalMoney +=50;
                time = 120;
                // Leftover pickups are removed before the respawn so the new wave does not stack
                // on top of old ones.
                GameObject[] moneyClones = GameObject.FindGameObjectsWithTag("money");
                foreach (GameObject clone in moneyClones)
                {
                    Destroy(clone);
                    
                }
                PlayerPrefs.SetInt("para", totalMoney);
                PlayerPrefs.SetInt("puan", totalScore);
                // The three-second delay leaves the spots empty for a moment before MoneyCreate
                // fills every one again.
                Invoke("MoneyCreate", 3);
            }
        }
    }
    void OnGUI()
    {
        if(doLang == 1)
        {
            GUI.Label(new Rect(Screen.width - 300, Screen.height / 2, 200, 50), "Total Money: " + totalMoney, inGameStyle);
            GUI.Label(new Rect(Screen.width - 300, Screen.height / 2 - 30, 200, 50), "Total Score: " + totalScore, inGameStyle);
            GUI.Label(new Rect(Screen.width - 300, Screen.height / 2 - 60, 200, 50), "Time: " + totalTime, inGameStyle);
            GUI.Label(new Rect(Screen.width / 2 - 100, 20, 200, 50), "Money Score: " + moneyScore, inGameStyle);
        }
        else
        {
            GUI.Label(new Rect(Screen.width - 300, Screen.height / 2, 200, 50), "Toplam Para: " + totalMoney, inGameStyle);
            GUI.Label(new Rect(Screen.width - 300, Screen.height / 2 - 30, 200, 50), "Toplam Skor: " + totalScore, inGameStyle);
            GUI.Label(new Rect(Screen.width - 300, Screen.height / 2 - 60, 200, 50), "Sure: " + totalTime, inGameStyle);
            GUI.Label(new Rect(Screen.width / 2 - 100, 20, 200, 50), "Para Puan: " + moneyScore, inGameStyle);
        }
    }
}
