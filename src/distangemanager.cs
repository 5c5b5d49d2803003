/*
 * Shows the distance between the spawned park spot and the car tagged "araba", floored to a whole
 * number. The label is in English when the saved language is 1 and in Turkish otherwise.
 */
using UnityEngine;
using System.Collections;

public class distangemanager : MonoBehaviour {

    public float distance;
    public GUIStyle inGameStyle;
    public int doLang;

	// Use this for initialization
	void Start () 
    {
        doLang = PlayerPrefs.GetInt("lang");
	}
	
	// Update is called once per frame
	void Update () 
    {

        // A new coroutine starts every frame, and each waits one second before measuring, so the
        // shown distance lags by about a second.
        StartCoroutine("check");
	}

    IEnumerator check()
    {
        yield return new WaitForSeconds(1);
        GameObject parkalani = GameObject.Find("parkspot(Clone)");
        GameObject araba = GameObject.FindGameObjectWithTag("araba");


        distance = Vector3.Distance(parkalani.transform.position, araba.transform.position);
        distance = Mathf.Floor(distance);
    }

    void OnGUI()
    {
        if (doLang == 1)
        {
            GUI.Label(new Rect(Screen.width - 300, Screen.height / 2 - 60, 200, 50), "Distance: " + distance, inGameStyle);
        }
        else
        {
            GUI.Label(new Rect(Screen.width - 300, Screen.height / 2 - 60, 200, 50), "Mesafe: " + distance, inGameStyle);
        }

       
    }
}
