/*
 * Runs the on-foot bomb part of a humveemissions round. One bomb is spawned at a random
 * "moneyspawn" point, and standing on it for three seconds defuses it, which unlocks the "carspot"
 * trigger. Inside that trigger after defusing, a button pays 150 score and 75 money, saves them,
 * gives control back to the car, destroys the soldier and the old park spot, and sets gameStarted
 * so humveemissions spawns the next spot. State is shared by writing straight into the public
 * fields of humveemissions.
 */
using UnityEngine;

public class soldierhumvee : MonoBehaviour {
    public GameObject[] bombSpawn;
    public GameObject bombMaterial;
    public GameObject Soldier;
    public GameObject bombaArrow;
    public GameObject arabaArrow;
    public humveemissions Araba;
    public GameObject parkspot;
    public GameObject mobileControl;
    public bool arabayaBin;
    public bool bombs = true;
    public bool imhaEdiliyor;
    public bool bombaImhaEdildi;
    
    public Texture2D backCar;
	// Use this for initialization
	void Start () {
        Soldier = GameObject.FindGameObjectWithTag("Player");
        bombSpawn = GameObject.FindGameObjectsWithTag("moneyspawn");
        bombaArrow = GameObject.FindGameObjectWithTag("bombarrow");
        arabaArrow = GameObject.FindGameObjectWithTag("cararrow");
        Araba = FindObjectOfType<humveemissions>();
        parkspot = GameObject.FindGameObjectWithTag("carspot");
        // The car spot collider stays off until bombadefeat runs, so arabayaBin cannot become true
        // before the bomb is gone.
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
        if (imhaEdiliyor)//bombanin ustune gelince bu blok
        {
            Araba.progressBar.SetActive(true);
            Araba.checkMsg.SetActive(true);
            // Queued on every frame while standing on the bomb; leaving cancels all of them, and
            // bombadefeat clears imhaEdiliyor so the next frame cancels the rest.
            Invoke("bombadefeat",3.0f);
        }
        else
        {
            Araba.progressBar.SetActive(false);
            Araba.checkMsg.SetActive(false);
            CancelInvoke("bombadefeat");
        }
        bomb();
        // totalTime is updated only by the TimeCount of humveemissions, which runs again once its
        // button has cleared parkIsOkay.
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
        GameObject bomb = GameObject.Find("bomb(Clone)");
        Destroy(bomb);
        imhaEdiliyor = false;
        bombaImhaEdildi = true;
        parkspot.GetComponent<BoxCollider>().enabled = true;
    }
    void bomb()
    {
        // x is drawn on every frame but used only on the first call, while bombs is still true.
        int x = Random.Range(0, bombSpawn.Length);
        if (bombs)
        {
            Instantiate(bombMaterial, bombSpawn[x].transform.position, bombSpawn[x].transform.rotation);
            bombs = false;
        }
    }
    void OnTriggerEnter(Collider bomba)
    {
        if (bomba.gameObject.tag == "bomb")
        {
            imhaEdiliyor = true;
        }
        if(bomba.gameObject.tag == "carspot")
        {
            arabayaBin = true;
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
        // Both conditions are needed: standing at the car spot shows nothing until the bomb has
        // been defused.
        if (arabayaBin&&bombaImhaEdildi)
        {
            if(GUI.Button(new Rect(200,200,200,200),backCar))
            {
                mobileControl.SetActive(true);
                Araba.totalScore += 150;
                Araba.totalMoney += 75;
                PlayerPrefs.SetInt("para",Araba.totalMoney);
                PlayerPrefs.SetInt("puan",Araba.totalScore);
                Araba.touchManager.SetActive(false);
                Araba.carCamera.SetActive(true);
                Araba.carCamera.GetComponent<CarCameraScript>().enabled = true;
                // Araba is assumed to be on the same object as CarMove.
                Araba.GetComponent<CarMove>().canControl = true;
                Araba.mesafeolcer.SetActive(true);
                Destroy(Soldier);
                GameObject park = GameObject.Find("parkspot(Clone)");
                Destroy(park);
                Araba.gameStarted = true;
            }
        }
    }
}
