/*
 * Drives the car, camera, touch input and 2D example components by setting Input axes, touch
 * counts and TouchManagerBase touches or taps, then stepping Engine and asserting transforms and
 * input values. Each test starts on an empty engine from GameTest's constructor.
 */
using Examples;
using TouchControlsKit;
using TouchControlsKit.Ugui;
using UnityEngine;
using Xunit;

public class ControlsTests : GameTest
{
	/// <summary>
	/// The car carries the "araba" tag, and its CharacterController is added before CarMove.
	/// </summary>
	static CarMove Car()
	{
		GameObject car = Obj("car", "araba");
		car.AddComponent<CharacterController>();
		return car.AddComponent<CarMove>();
	}

	[Fact]
	public void Driving()
	{
		Add<TouchManagerUgui>("touch");
		CarMove car = Car();
		Input.touchCount = 1;
		// Both the touch joystick and the keyboard axis push forward, and 0.1 s later the car is
		// expected one unit along +z.
		TouchManagerBase.Touch("moveJoystick", 0, 1);
		Input.SetAxis("Vertical", 1);
		Engine.Step(0.1f);
		Assert.Equal(new Vector3(0, 0, 1), car.transform.position);

		TouchManagerBase.Touch("steeringWheel", 2, 0);
		Input.SetAxis("Horizontal", 3);
		Engine.Step(0.1f);
		// A forward.x of 0.5 means the heading turned 30 degrees (sin 30° = 0.5). Moving one unit
		// along that heading gives the expected position.x of 0.5.
		Assert.Equal(0.5f, car.transform.forward.x, 3);
		Assert.Equal(0.5f, car.transform.position.x, 3);
	}

	[Fact]
	public void TheCarStaysStillWithoutControlAndTurnsOnlyWhileMoving()
	{
		CarMove car = Car();
		// Steering at 30 with no throttle leaves forward.z at 1, so the car does not turn while
		// standing still.
		Input.SetAxis("Horizontal", 30);
		Engine.Step(0.1f);
		Assert.Equal(1f, car.transform.forward.z, 3);

		Input.SetAxis("Vertical", 1);
		// With canControl false, both throttle and steering are ignored, so position and heading
		// stay as they were.
		car.canControl = false;
		Engine.Step(0.1f);
		Assert.Equal(new Vector3(0, 0, 0), car.transform.position);
		Assert.Equal(1f, car.transform.forward.z, 3);
	}

	[Fact]
	public void CarCamera()
	{
		Obj("car", "araba").transform.position = new Vector3(0, 0, 10);
		GameObject camera = Obj("CarCamera");
		CarCameraScript follow = camera.AddComponent<CarCameraScript>();
		follow.enabled = false;
		camera.AddComponent<InGameCamera>();
		// After about 0.4 s the camera has not moved, and after roughly 0.2 s more its follow
		// script has been switched on.
		Run(0.4f);
		Assert.Equal(new Vector3(0, 0, 0), camera.transform.position);
		Run(0.2f);
		Assert.True(follow.enabled);
		Engine.Step(0.05f);
		Assert.Equal(new Vector3(0, 3, 4), camera.transform.position);
		// The camera at (0,3,4) looks at the car at (0,0,10), along (0,-3,6). Normalised, that
		// gives y = -3/√45 ≈ -0.447.
		Assert.Equal(-0.447f, camera.transform.forward.y, 3);
	}

	[Fact]
	public void TouchControls()
	{
		// With no touch manager present, the axis reads 0 rather than failing.
		Assert.Equal(0, InputManager.GetAxis("steeringWheel", "Horizontal"));
		Add<TouchManagerUgui>("touch");
		Input.touchCount = 1;
		TouchManagerBase.Touch("steeringWheel", 0.5f, -0.25f);
		TouchManagerBase.Tap("shootButton");
		// A tap is not visible until a frame is stepped. It then reads as down for that whole
		// frame, even when read twice, and clears on the next step.
		Assert.False(InputManager.GetButtonDown("shootButton"));
		Engine.Step(0.1f);
		Assert.Equal(0.5f, InputManager.GetAxis("steeringWheel", "Horizontal"));
		Assert.Equal(-0.25f, InputManager.GetAxis("steeringWheel", "Vertical"));
		Assert.Equal(0, InputManager.GetAxis("moveJoystick", "Vertical"));
		Assert.True(InputManager.GetButtonDown("shootButton"));
		Assert.True(InputManager.GetButtonDown("shootButton"));
		Engine.Step(0.1f);
		Assert.False(InputManager.GetButtonDown("shootButton"));

		// With no touches counted, taps are ignored and the steering axis falls back to 0.
		Input.touchCount = 0;
		TouchManagerBase.Tap("shootButton");
		Engine.Step(0.1f);
		Assert.Equal(0, InputManager.GetAxis("steeringWheel", "Horizontal"));
		Assert.False(InputManager.GetButtonDown("shootButton"));
	}

	[Fact]
	public void TwoDExample()
	{
		Add<TouchManagerUgui>("touch");
		GameObject rocket = Prefab("rocket", "rocket");
		Rigidbody2D body = rocket.AddComponent<Rigidbody2D>();
		rocket.AddComponent<rocketLifetime>();
		GameObject player = Obj("player");
		player.transform.position = new Vector3(1, 2, 0);
		player.AddComponent<Animator>();
		TwoDPlayerControl control = player.AddComponent<TwoDPlayerControl>();
		player.AddComponent<TwoDGun>().rocket = body;
		Input.touchCount = 1;
		TouchManagerBase.Tap("shootButton");
		Engine.Step(0.05f);
		GameObject right = GameObject.FindGameObjectWithTag("rocket");
		// The first rocket flies right at 20 and starts at the player's position.
		Assert.Equal(20f, right.GetComponent<Rigidbody2D>().velocity.x);
		Assert.Equal(new Vector3(1, 2, 0), right.transform.position);

		TouchManagerBase.Touch("moveJoystick", -1, 0);
		Engine.Step(0.05f);
		// Pushing the joystick left turns the player to face left.
		Assert.False(control.facingRight);
		TouchManagerBase.Tap("shootButton");
		Engine.Step(0.05f);
		GameObject left = GameObject.FindGameObjectsWithTag("rocket")[1];
		Assert.Equal(-20f, left.GetComponent<Rigidbody2D>().velocity.x);
		// A rotation.z of 1 is a half turn about z (sin 90° = 1), so the left-flying rocket is
		// flipped.
		Assert.Equal(1f, left.transform.rotation.z, 3);

		// The rockets still exist after about 0.65 s and are gone by about 0.85 s.
		Run(0.6f);
		Assert.NotNull(GameObject.FindGameObjectWithTag("rocket"));
		Run(0.2f);
		Assert.Null(GameObject.FindGameObjectWithTag("rocket"));
	}
}
