/*
 * Destroys the rocket once it has existed longer than 0.75 seconds.
 */
using UnityEngine;

public class rocketLifetime : MonoBehaviour {

	float lifeTime;
	
	void Update () {
		//increment the lifeTime counter
		lifeTime += Time.deltaTime;
		
		if ( lifeTime > 0.75f )
		{
			DestroyObject(gameObject);
		}
	}
}
