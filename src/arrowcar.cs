/*
 * Points this object at the object tagged "araba" every frame; Update starts a coroutine that sets
 * that target after a one-second wait.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class arrowcar : MonoBehaviour {
    public Transform araba;
    IEnumerator findCar()
    {
        yield return new WaitForSeconds(1);
        araba = GameObject.FindGameObjectWithTag("araba").transform;
    }
	// Update is called once per frame
	void Update ()
    {
        StartCoroutine("findCar");
        transform.LookAt(araba);
	}
}
