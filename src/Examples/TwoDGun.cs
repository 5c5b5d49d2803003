/*
 * Fires a rocket left or right on each shoot button press, facing where the player faces; Awake
 * caches the animator and player control from the root object.
 */
using UnityEngine;
using TouchControlsKit;

namespace Examples
{
public class TwoDGun : MonoBehaviour {
	
	public Rigidbody2D rocket;	
	public float speed = 20f;

	private TwoDPlayerControl playerCtrl;
	private Animator anim;	
	
	
	void Awake ()
	{
			// Setting up the references.
			anim = transform.root.gameObject.GetComponent<Animator>();
			playerCtrl = transform.root.GetComponent<TwoDPlayerControl>();
	}
	
	
	void Update ()
	{
		if(InputManager.GetButtonDown("shootButton"))
		{
			anim.SetTrigger("Shoot");

			if(playerCtrl.facingRight)
			{
				Rigidbody2D bulletInstance = Instantiate(rocket, transform.position, Quaternion.Euler(new Vector3(0,0,0))) as Rigidbody2D;
				bulletInstance.velocity = new Vector2(speed, 0);
			}
			else
			{
				// Turned 180 degrees about z so the sprite points left, with its velocity negated
				// to match.
				Rigidbody2D bulletInstance = Instantiate(rocket, transform.position,Quaternion.Euler(new Vector3(0,0,180f))) as Rigidbody2D;
				bulletInstance.velocity = new Vector2(-speed, 0);
			}			
		}
	}
}
}
