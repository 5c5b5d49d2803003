using UnityEngine;
using TouchControlsKit;

public class CarMove : MonoBehaviour {
	private CharacterController controller;
	public bool canControl = true;
	void Awake()
	{
		controller = GetComponent<CharacterController>();
	}
	void Update () {
		// With canControl off (the soldier is out on foot) the car stays still.
		if (!canControl) return;
		float h = InputManager.GetAxis ("steeringWheel", "Horizontal") + Input.GetAxis ("Horizontal");
		float v = InputManager.GetAxis ("moveJoystick", "Vertical") + Input.GetAxis ("Vertical");
		
		// Steering applies only while moving, so a stopped car cannot turn in place.
		if (v!=0) {
			// h degrees a frame at 60 frames a second, the same turn at any frame rate.
			transform.Rotate (0, h * 60 * Time.deltaTime, 0);
		}
		
		Vector3 movement = transform.forward * v * 5;
		movement *= Time.deltaTime;
		controller.Move(movement);
	}
}
