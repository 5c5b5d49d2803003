using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class arrowhumvee : MonoBehaviour {
    public Transform parkSpot;
	// Use this for initialization
	void Start () {
		
	}
    /// <summary>
    /// Finds the parking spot clone by name after one second; the coroutine restarts every frame.
    /// </summary>
    IEnumerator findParkSpot()
    {
        yield return new WaitForSeconds(1f);
        parkSpot = GameObject.Find("parkspot(Clone)").transform;
    }
	// Update is called once per frame
	void Update () {
        StartCoroutine("findParkSpot");
        transform.LookAt(parkSpot);
	}
}
