/*
 * Counts pickups with no time limit. When all four parkKontrol flags, driven by the park1 to park4
 * trigger callbacks, stay true for three seconds, personCheck destroys the current target, spawns
 * another at a random cargospot point and counts one. Every fifth count pays 125 money and 250
 * score, saves both to PlayerPrefs and restarts the count at 0. OnGUI shows the totals and the
 * running count.
 */
using UnityEngine;

public class seniormidimission : MonoBehaviour {
public GameObject gameOverMenu,checkMsg,money,distanceManager,touchManager;
public GameObject[] personSpawn;
public GameObject person;
/// <summary>
/// Pickups since the last payout. It is reset at 5, so OnGUI shows 0 to 4.
/// </summary>
public int totalPerson;
public int totalMoney;
public bool personPickUp;
public bool[] parkKontrol = new bool[4];
public int totalScore;

public GameObject progressBar;
public GUIStyle inGameStyle;
public int doLang;
void Start () {
	doLang = PlayerPrefs.GetInt("lang");
	totalMoney = PlayerPrefs.GetInt("para");
	totalScore = PlayerPrefs.GetInt("puan");
	gameOverMenu = GameObject.Find("gameovermenu");
	gameOverMenu.SetActive(false);
	checkMsg = GameObject.FindGameObjectWithTag("checkmsg");
	checkMsg.SetActive(false);
	distanceManager = GameObject.Find("distance");
	touchManager = GameObject.FindGameObjectWithTag("touchmanager");
	touchManager.SetActive(false);
	progressBar = GameObject.Find("progressbar");
	progressBar.SetActive(false);
	// Spawn points here carry the cargospot tag; at least one must exist or index 0 is out of
	// range.
	personSpawn = GameObject.FindGameObjectsWithTag("cargospot");
	PersonSpawn();
}

void Update () {
	// Only the parking check runs here; there is no timer, so nothing in this class ends the game.
	Game();
}
void Game(){
	if(parkKontrol[0] && parkKontrol[1] && parkKontrol[2] && parkKontrol[3]){
		checkMsg.SetActive(true);
		progressBar.SetActive(true);
		personPickUp = true;
		// Scheduled once while parked; any trigger exit cancels it, so only three continuous
		// seconds count.
		if(!IsInvoking("personCheck")) Invoke("personCheck",3.0f);
	}else{
		checkMsg.SetActive(false);
		progressBar.SetActive(false);
		CancelInvoke("personCheck");
		personPickUp = false;
	}
}
void personCheck(){
	if(personPickUp){
		// The flags are cleared so Game takes its else branch next frame, and the reward cannot
		// repeat until all four triggers are entered again.
		parkKontrol[0] = false;
		parkKontrol[1] = false;
		parkKontrol[2] = false;
		parkKontrol[3] = false;
		GameObject park = GameObject.Find("parkspot(Clone)");
		Destroy(park);
		totalPerson += 1;
		PersonSpawn();
		// On the fifth stop the count goes from 4 to 5, pays out, and returns to 0 in the same
		// call.
		if(totalPerson == 5){
			totalMoney += 125;
			totalScore += 250;
			PlayerPrefs.SetInt("para",totalMoney);
			PlayerPrefs.SetInt("puan",totalScore);
			totalPerson = 0;
		}
	}
}
void PersonSpawn(){
	int index = Random.Range(0,personSpawn.Length);
	Instantiate(person,personSpawn[index].transform.position,personSpawn[index].transform.rotation);
}
void OnTriggerEnter(Collider park){
	if(park.gameObject.tag == "park1"){
		parkKontrol[0] = true;
	}
	if(park.gameObject.tag == "park2"){
		parkKontrol[1] = true;
	}
	if(park.gameObject.tag == "park3"){
		parkKontrol[2] = true;
	}
	if(park.gameObject.tag == "park4"){
		parkKontrol[3] = true;
	}
}
void OnTriggerExit(Collider park){
	if(park.gameObject.tag == "park1"){
		parkKontrol[0] = false;
	}
	if(park.gameObject.tag == "park2"){
		parkKontrol[1] = false;
	}
	if(park.gameObject.tag == "park3"){
		parkKontrol[2] = false;
	}
	if(park.gameObject.tag == "park4"){
		parkKontrol[3] = false;
	}
}
void OnGUI(){
	if(doLang == 1){
		GUI.Label(new Rect(Screen.width - 300,Screen.height/2,200,50),"Total Money: " + totalMoney,inGameStyle);
		GUI.Label(new Rect(Screen.width - 300,Screen.height/2 - 30,200,50),"Total Score: " + totalScore,inGameStyle);
		GUI.Label(new Rect(Screen.width/2 - 100,20,200,50),"Total Person: " + totalPerson,inGameStyle);
	}else{
		GUI.Label(new Rect(Screen.width - 300,Screen.height/2,200,50),"Toplam Para: " + totalMoney,inGameStyle);
		GUI.Label(new Rect(Screen.width - 300,Screen.height/2 - 30,200,50),"Toplam Puan: " + totalScore,inGameStyle);
		GUI.Label(new Rect(Screen.width/2 - 100,20,200,50),"Toplam Yolcu: " + totalPerson,inGameStyle);	
	}
}
}
