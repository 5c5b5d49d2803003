using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class hondaarrow : MonoBehaviour {
    public Transform parkSpot;
	// Use this for initialization
	void Start () {
		
	}
    /// <summary>
    /// Looks up the parking spot clone by name after a one-second wait, because the spot is spawned
    /// at runtime.
    /// </summary>
    IEnumerator findParkSpot()
    {
        yield return new WaitForSeconds(1f);
        parkSpot = GameObject.Find("parkspot(Clone)").transform;
    }
	// Update is called once per frame
	void Update () {
        // A new coroutine starts every frame, so the lookup repeats once a second after each
        // start; the Find throws if no spot clone exists.
        StartCoroutine("findParkSpot");
        // Until the first lookup finishes, parkSpot is whatever the inspector set.
        transform.LookAt(parkSpot);//ok u parkSpot tarafına baktır
	}
}
