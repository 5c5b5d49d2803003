/*
 * Runs a timed pickup mission. A person appears at a random "parkpoint", and the car must keep all
 * four corner triggers inside a park spot for three seconds to complete the stop. Start loads
 * money, score and language from PlayerPrefs and hides the overlay objects. Each frame, Game reads
 * the corner flags set by the trigger callbacks and TimeCount runs the 120-second clock. A
 * completed stop destroys the park spot, spawns the next person, refills the clock and saves the
 * new totals.
 */
using UnityEngine;

public class hondamissions : MonoBehaviour {
    public GameObject gameOverMenu;//oyunu kaybettiği zaman menü aktif olmasını sağlayacak GameObject
    public GameObject checkMsg;//araba park spotna girdiği zaman yazıyı ekrana getirecek GameObject
    public GameObject money;
    public GameObject distanceManager;
    public GameObject touchManager;
    public GameObject[] personSpawn;//person ın spawnlanacağı noktaları belirten GameObject[]
    public GameObject person;
    public int doLang;
    public float totalTime;//süreyi toplayacak float
    public int totalMoney;//toplam parayı toplayacak int
    public bool personPickUp;
    public int totalScore;//toplam puanı toplayacak int
    public GameObject progressBar;
    public GUIStyle inGameStyle;
    public float time=120;//ingame süresi

    /// <summary>
    /// One flag per corner trigger, with indices 0 to 3 for tags park1 to park4; all four must be
    /// true at once for the car to count as parked.
    /// </summary>
    public bool[] parkKontrol = new bool[4];
	// Use this for initialization
	void Start ()
    {
        doLang = PlayerPrefs.GetInt("lang");
        totalMoney = PlayerPrefs.GetInt("para");
        totalScore = PlayerPrefs.GetInt("puan");
        // Each object is looked up before it is hidden, because GameObject.Find and
        // FindGameObjectWithTag only return active objects.
        gameOverMenu = GameObject.Find("gameovermenu");
        gameOverMenu.SetActive(false);
        checkMsg = GameObject.FindGameObjectWithTag("checkmsg");
        checkMsg.SetActive(false);
        distanceManager = GameObject.Find("distance");
        touchManager = GameObject.FindGameObjectWithTag("touchmanager");
        touchManager.SetActive(false);
        progressBar = GameObject.Find("progressbar");
        progressBar.SetActive(false);
        personSpawn = GameObject.FindGameObjectsWithTag("parkpoint");
        PersonSpawn();
    }
	
	// Update is called once per frame
	void Update ()
    {
        Game();
        TimeCount();
		
	}
    void Game()
    {
        // personCheck is queued once while parked; leaving any corner cancels it.
        if(parkKontrol[0]&&parkKontrol[1]&&parkKontrol[2]&&parkKontrol[3])
        {
            checkMsg.SetActive(true);
            progressBar.SetActive(true);
            // personPickUp mirrors the all-corners state, so personCheck pays out only if the car
            // is still fully parked when the delayed call fires.
            personPickUp = true;
            // personCheck runs three seconds after the car is fully inside.
            if(!IsInvoking("personCheck")) Invoke("personCheck",3f);
        }
        else
        {
            checkMsg.SetActive(false);
            progressBar.SetActive(false);
            CancelInvoke("personCheck");
            personPickUp = false;
        }
    }
    void TimeCount()
    {
        time -= Time.deltaTime;
        // Floor turns the remaining seconds into the whole number shown, so 37.8 shows as 37; the
        // game-over block runs on every frame while time is in [0, 1), since only there does the
        // floor equal 0.
        totalTime = Mathf.Floor(time);
        if(totalTime == 0)
        {
            GameObject car = GameObject.FindGameObjectWithTag("araba");
            car.SetActive(false);
            distanceManager.SetActive(false);
            gameOverMenu.SetActive(true);
        }
    }
    void personCheck()
    {
        if(personPickUp)//true ise
        {
            // Clearing the flags sends the next Game call into the else branch, which hides the
            // overlay and resets personPickUp.
            parkKontrol[0] = false;
            parkKontrol[1] = false;
            parkKontrol[2] = false;
            parkKontrol[3] = false;
            GameObject park = GameObject.Find("parkspot(Clone)");
            Destroy(park);
            PersonSpawn();
            time = 120;
            totalMoney += 5;
            totalScore += 100;
            PlayerPrefs.SetInt("para", totalMoney);
            PlayerPrefs.SetInt("puan", totalScore);
        }
    }
    void PersonSpawn()
    {
        // The int overload of Random.Range excludes the upper bound, so x falls in 0 to Length-1;
        // this needs at least one "parkpoint" object.
        int x = Random.Range(0,personSpawn.Length);
        Instantiate(person,personSpawn[x].transform.position,personSpawn[x].transform.rotation);
    }
    void OnTriggerEnter(Collider park)//araba bir spota girdiğinde bu fonksiyon çağırılıyor
    {
        // Each tag maps to one flag; a collider with any other tag changes nothing.
        if(park.gameObject.tag == "park1")//yani araba park1 e girdiğinde
        {
            parkKontrol[0] = true;
        }
        if(park.gameObject.tag=="park2")
        {
            parkKontrol[1] = true;
        }
        if (park.gameObject.tag == "park3")
        {
            parkKontrol[2] = true;
        }
        if (park.gameObject.tag == "park4")
        {
            parkKontrol[3] = true;
        }
   }
    void OnTriggerExit(Collider park)//araba o parkspottan çıkarsa
    {
        if (park.gameObject.tag == "park1")
        {
            parkKontrol[0] = false;
        }
        if (park.gameObject.tag == "park2")
        {
            parkKontrol[1] = false;
        }
        if (park.gameObject.tag == "park3")
        {
            parkKontrol[2] = false;
        }
        if (park.gameObject.tag == "park4")
        {
            parkKontrol[3] = false;
        }
    }
    void OnGUI()//ekran arayüzünün çalışacağı fonksiyonun bloğu
    {
        // A value of 1 selects English labels; any other value, including the 0 that GetInt
        // returns for a missing key, shows Turkish.
        if(doLang == 1)
        {
            GUI.Label(new Rect(Screen.width - 300, Screen.height/2, 200, 50), "Total Money: " +totalMoney.ToString() , inGameStyle);
            GUI.Label(new Rect(Screen.width - 300, Screen.height/2-30, 200, 50), "Total Score: " +totalScore , inGameStyle);
            // The label is 200 pixels wide and placed at width/2-100, so it sits centred; on a
            // 1920-wide screen it spans 860 to 1060.
            GUI.Label(new Rect(Screen.width / 2 - 100, 20, 200, 50), "Time: " +totalTime , inGameStyle);
        }
        else
        {
            GUI.Label(new Rect(Screen.width - 300, Screen.height / 2, 200, 50), "Toplam Para: " + totalMoney.ToString(), inGameStyle);
            GUI.Label(new Rect(Screen.width - 300, Screen.height / 2 - 30, 200, 50), "Toplam Puan: " + totalScore, inGameStyle);
            GUI.Label(new Rect(Screen.width / 2 - 100, 20, 200, 50), "Sure: " + totalTime, inGameStyle);
        }
    }
}
