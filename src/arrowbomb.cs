using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class arrowbomb : MonoBehaviour {
    public Transform bomba;
	// Use this for initialization
	void Start () {
		
	}
    /// <summary>
    /// Finds the bomb clone after one second; the coroutine restarts every frame and throws if no
    /// bomb exists.
    /// </summary>
    IEnumerator bombs()
    {
        yield return new WaitForSeconds(1);
        bomba = GameObject.Find("bomb(Clone)").transform;
    }
	// Update is called once per frame
	void Update ()
    {
        StartCoroutine("bombs");
        transform.LookAt(bomba);
	}
}
