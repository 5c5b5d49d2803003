/*
 * Exercises each car's mission: parking on four corner triggers, deliveries, money pickups, sprint
 * spots, bomb runs with a soldier on foot, drifting, the countdown and the guidance arrows. Most
 * tests build the looked-up objects with MissionScene and attach a mission to a car through
 * Car<T>. They step once so the mission sets up, then send trigger messages and run time, reading
 * rewards back through Money and Score. Mission fields are reached by reflection on their public
 * names, so one generic helper serves several mission types.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MissionTests : GameTest
{
	/// <summary>The car with its mission, on a scene object or, given one, on a prefab that gamemanager spawns.</summary>
	static T Car<T>(GameObject spot, GameObject car = null) where T : MonoBehaviour, new()
	{
		// Without a car, a scene object tagged "araba" is used. Given a prefab, gamemanager spawns
		// a clone of it instead.
		car = car ?? Obj("car", "araba");
		car.AddComponent<CharacterController>();
		car.AddComponent<CarMove>();
		T mission = car.AddComponent<T>();
		// The spot goes into "point" for policecarspeed, "money" for hummermission and "person"
		// for every other mission type.
		string field = typeof(T) == typeof(policecarspeed) ? "point" : typeof(T) == typeof(hummermission) ? "money" : "person";
		// A null spot leaves the field unset, as the bomb missions set "park" and "soldier"
		// themselves.
		if (spot != null) typeof(T).GetField(field).SetValue(mission, spot);
		return mission;
	}

	static float Field(object mission, string name)
	{
		// Convert.ToSingle reads int fields such as totalPerson and float fields such as time
		// alike.
		return System.Convert.ToSingle(mission.GetType().GetField(name).GetValue(mission));
	}

	[Fact]
	public void LevelStart()
	{
		PlayerPrefs.SetInt("araba", 3);
		GameObject start = Obj("startpoint");
		start.transform.position = new Vector3(4, 0, 7);
		// A 90-degree yaw turns forward to +x, which is why forward.x is expected to be 1.
		start.transform.rotation = Quaternion.Euler(0, 90, 0);
		Add<gamemanager>("gamemanager").Arabalar = Enumerable.Range(1, 10).Select(i => Prefab("car" + i)).ToArray();
		Engine.Step(0.1f);
		GameObject car = GameObject.Find("car3(Clone)");
		Assert.Equal(new Vector3(4, 0, 7), car.transform.position);
		Assert.Equal(1f, car.transform.forward.x, 3);
	}

	static void ParkPays<T>(string spawnTag, int money, int score) where T : MonoBehaviour, new()
	{
		Engine.Reset();
		PlayerPrefs.SetInt("para", 10);
		MissionScene(spawnTag);
		GameObject[] corners = Corners();
		Obj("startpoint");
		// Only Arabalar[0] is filled. With "araba" unset, the first car spawns.
		Add<gamemanager>("gamemanager").Arabalar[0] = Car<T>(Prefab("parkspot", "parkspot"), Prefab("car", "araba")).gameObject;
		Engine.Step(0.1f);
		T mission = Object.FindObjectOfType<T>();
		GameObject first = GameObject.Find("parkspot(Clone)");
		// The first parking spot spawns at the spawnTag object's position, (10,0,0).
		Assert.Equal(new Vector3(10, 0, 0), first.transform.position);

		// Ten seconds drain the timer. The later 119–120 range shows that a finished park resets
		// it to about 120.
		Run(10);
		Park(mission.gameObject, corners);
		Engine.Step(0.1f);
		Assert.True(GameObject.FindGameObjectWithTag("checkmsg").activeSelf);
		// 2.8 s plus 0.5 s is 3.3 s on all four corners, past the three-second hold.
		Run(2.8f);
		Engine.Step(0.5f);
		Assert.Equal(10 + money, Money);
		Assert.Equal(score, Score);
		Assert.True(first == null);
		// The reached spot is destroyed and exactly one new spot replaces it.
		Assert.Single(GameObject.FindGameObjectsWithTag("parkspot"));
		Assert.InRange(Field(mission, "time"), 119, 120);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void ParkMissions()
	{
		// Each mission pays its own reward on top of the 10 money already saved.
		ParkPays<hondamissions>("parkpoint", 5, 100);
		ParkPays<riggedmissions>("moneyspawn", 100, 200);
		ParkPays<lincolnmission>("moneyspawn", 125, 250);
	}

	[Fact]
	public void LeavingACornerBeforeThreeSecondsCancels()
	{
		MissionScene("parkpoint");
		GameObject[] corners = Corners();
		hondamissions mission = Car<hondamissions>(Prefab("parkspot"));
		GameObject check = GameObject.FindGameObjectWithTag("checkmsg");
		Engine.Step(0.1f);
		Park(mission.gameObject, corners);
		Run(2.5f);
		// Leaving a corner at 2.5 s cancels the hold and hides the check message. Re-entering
		// restarts the count: nothing is paid at 2.5 s, and 5 is paid by 3.5 s.
		Trigger(mission.gameObject, corners[2], "OnTriggerExit");
		Run(1);
		Assert.False(check.activeSelf);
		Trigger(mission.gameObject, corners[2]);
		Run(2.5f);
		Assert.Equal(0, Money);
		Run(1);
		Assert.Equal(5, Money);
	}

	[Fact]
	public void TheTimersLastSecondEndsTheMission()
	{
		MissionScene("parkpoint");
		hondamissions park = Car<hondamissions>(Prefab("parkspot"));
		GameObject distance = GameObject.Find("distance");
		Engine.Step(0.1f);
		// From 1.15 the timer reads 1.05 after one step and the car stays active. At 0.95 after
		// the next step, the car and distance display hide and the game-over menu shows.
		park.time = 1.15f;
		Engine.Step(0.1f);
		Assert.True(park.gameObject.activeSelf);
		Engine.Step(0.1f);
		Assert.False(park.gameObject.activeSelf);
		Assert.False(distance.activeSelf);
		Assert.True(GameObject.Find("gameovermenu").activeSelf);

		foreach (bool money in new[] { true, false })
		{
			Engine.Reset();
			MissionScene("moneyspawn");
			MonoBehaviour mission = money ? Car<hummermission>(Prefab("money", "money")) : Car<policecarspeed>(Prefab("parkspot"));
			Engine.Step(0.1f);
			// For the money and sprint missions, a timer of 0.5 ends the mission on the next step.
			mission.GetType().GetField("time").SetValue(mission, 0.5f);
			Engine.Step(0.1f);
			Assert.False(mission.gameObject.activeSelf);
			Assert.True(GameObject.Find("gameovermenu").activeSelf);
		}
	}

	static void DeliveryPays<T>() where T : MonoBehaviour, new()
	{
		Engine.Reset();
		MissionScene("cargospot");
		GameObject[] corners = Corners();
		T mission = Car<T>(Prefab("parkspot", "parkspot"));
		Engine.Step(0.1f);
		for (int delivery = 1; delivery <= 5; delivery++)
		{
			Assert.Equal(0, Money);
			Park(mission.gameObject, corners);
			Run(2.8f);
			Engine.Step(0.5f);
			// The delivery count goes 1, 2, 3, 4 and wraps to 0 on the fifth. Money stays 0 until
			// the fifth delivery pays 125 and 250 at once.
			Assert.Equal(delivery % 5, Field(mission, "totalPerson"));
			Assert.Single(GameObject.FindGameObjectsWithTag("parkspot"));
		}
		Assert.Equal(125, Money);
		Assert.Equal(250, Score);
		Assert.Null(typeof(T).GetField("time"));
	}

	[Fact]
	public void DeliveryMissions()
	{
		DeliveryPays<seniormidimission>();
		DeliveryPays<suvmissions>();
	}

	[Fact]
	public void MoneyMission()
	{
		MissionScene("moneyspawn");
		// Ten extra spawn points plus MissionScene's one give the 11 pickups expected below.
		for (int i = 0; i < 10; i++) Obj("spawn", "moneyspawn");
		GameObject money = Prefab("money", "money");
		money.AddComponent<BoxCollider>();
		hummermission mission = Car<hummermission>(money);
		Engine.Step(0.1f);
		GameObject[] pickups = GameObject.FindGameObjectsWithTag("money");
		Assert.Equal(11, pickups.Length);
		Run(5);
		for (int i = 0; i < 10; i++)
		{
			Assert.Equal(0, Money);
			Trigger(mission.gameObject, pickups[i]);
		}
		// The first nine pickups pay nothing. The tenth pays 50 money and 200 score and resets the
		// timer to 120.
		Assert.Equal(50, Money);
		Assert.Equal(200, Score);
		Assert.Equal(120, mission.time);
		Engine.Step(0.1f);
		Assert.Empty(GameObject.FindGameObjectsWithTag("money"));
		Run(2.8f);
		Assert.Empty(GameObject.FindGameObjectsWithTag("money"));
		Run(0.2f);
		// All pickups clear on the next frame and respawn as 11 after about three seconds, with
		// moneyScore back at 0.
		Assert.Equal(11, GameObject.FindGameObjectsWithTag("money").Length);
		Assert.Equal(0, mission.moneyScore);
	}

	[Fact]
	public void SprintMission()
	{
		PlayerPrefs.SetInt("lang", 1);
		MissionScene("moneyspawn");
		policecarspeed mission = Car<policecarspeed>(Prefab("parkspot", "parkspot"));
		Engine.Step(0.1f);
		// The sprint mission leaves no active object named "distance".
		Assert.False(GameObject.Find("distance") != null);
		for (int spot = 1; spot <= 10; spot++)
		{
			Assert.Equal(0, Money);
			Run(1);
			GameObject reached = GameObject.Find("parkspot(Clone)");
			Trigger(mission.gameObject, reached);
			Assert.Equal(120, mission.time);
			Assert.True(mission.gameAgain);
			Engine.Step(0.1f);
			Assert.True(reached == null);
			Assert.Single(GameObject.FindGameObjectsWithTag("parkspot"));
			// Each reached spot advances the "Collect: 10 / n" label. The tenth pays 175 and 350
			// and shows 0 again.
			if (spot < 10) Assert.Contains("Collect: 10 / " + spot, Engine.Labels);
		}
		Assert.Equal(175, Money);
		Assert.Equal(350, Score);
		Assert.Contains("Collect: 10 / 0", Engine.Labels);
	}

	/// <summary>
	/// Parking 3.2 s takes away driving control and hides the distance display. A click then swaps
	/// the car camera for on-foot touch controls, and the next frame spawns the soldier and
	/// disables mobile control and the car-spot collider. The soldier holding the bomb for 3.2 s
	/// removes it, swaps the arrows and re-enables the car spot, without paying. Touching the car
	/// spot and clicking pays, restores the car controls and destroys the soldier and old spot. A
	/// single new spot appears the frame after.
	/// </summary>
	static void BombPays<TMission, TSoldier>(string bombTag, int money, int score)
		where TMission : MonoBehaviour, new() where TSoldier : MonoBehaviour, new()
	{
		Engine.Reset();
		PlayerPrefs.SetInt("para", 1000);
		MissionScene("parkpoint");
		Obj("bombpoint", bombTag);
		Obj("soldierspawn", "soldierspawn");
		GameObject carspot = Obj("carspot", "carspot");
		carspot.AddComponent<BoxCollider>();
		GameObject bombArrow = Obj("bombarrow", "bombarrow");
		GameObject carArrow = Obj("cararrow", "cararrow");
		GameObject mobileControl = Obj("mobilecontrol", "mobilecontrol");
		GameObject distance = GameObject.Find("distance");
		GameObject onFoot = GameObject.FindGameObjectWithTag("touchmanager");
		GameObject camera = Obj("CarCamera");
		CarCameraScript follow = camera.AddComponent<CarCameraScript>();
		camera.AddComponent<InGameCamera>();
		GameObject[] corners = Corners();
		GameObject soldier = Prefab("soldier", "Player");
		GameObject bomb = Prefab("bomb", "bomb");
		bomb.AddComponent<BoxCollider>();
		typeof(TSoldier).GetField("bombMaterial").SetValue(soldier.AddComponent<TSoldier>(), bomb);
		TMission mission = Car<TMission>(null);
		typeof(TMission).GetField("park").SetValue(mission, Prefab("parkspot", "parkspot"));
		typeof(TMission).GetField("soldier").SetValue(mission, soldier);
		CarMove drive = mission.GetComponent<CarMove>();
		Engine.Step(0.1f);
		Assert.InRange(Field(mission, "time"), 399, 499);

		Park(mission.gameObject, corners);
		Run(3.2f);
		Assert.False(drive.canControl);
		Assert.False(distance.activeSelf);
		Engine.Click(300, 300);
		Engine.Step(0.1f);
		Assert.False(camera.activeSelf);
		Assert.False(follow.enabled);
		Assert.True(onFoot.activeSelf);
		Engine.Step(0.1f);
		GameObject soldierOut = GameObject.FindGameObjectWithTag("Player");
		Assert.False(mobileControl.activeSelf);
		Assert.False(carspot.GetComponent<BoxCollider>().enabled);

		Trigger(soldierOut, GameObject.Find("bomb(Clone)"));
		Run(3.2f);
		Assert.Null(GameObject.Find("bomb(Clone)"));
		Assert.False(bombArrow.activeSelf);
		Assert.True(carArrow.activeSelf);
		Assert.True(carspot.GetComponent<BoxCollider>().enabled);
		Assert.Equal(1000, Money);

		Trigger(soldierOut, carspot);
		Engine.Click(300, 300);
		GameObject oldSpot = GameObject.Find("parkspot(Clone)");
		Engine.Step(0.1f);
		Assert.Equal(1000 + money, Money);
		Assert.Equal(score, Score);
		Assert.True(drive.canControl);
		Assert.True(camera.activeSelf);
		Assert.True(follow.enabled);
		Assert.True(distance.activeSelf);
		Assert.True(mobileControl.activeSelf);
		Assert.False(onFoot.activeSelf);
		Assert.True(soldierOut == null);
		Assert.True(oldSpot == null);
		Engine.Step(0.1f);
		Assert.Single(GameObject.FindGameObjectsWithTag("parkspot"));
		Assert.InRange(Field(mission, "time"), 399, 499);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void BombMissions()
	{
		// Each bomb mission spawns its bomb at a different tag and pays its own reward.
		BombPays<humveemissions, soldierhumvee>("moneyspawn", 75, 150);
		BombPays<vankendomission, soldiervankendo>("cargospot", 200, 400);
	}

	[Fact]
	public void DriftMission()
	{
		// With playgamesmanager present, the drift reward also reaches the leaderboard.
		Add<playgamesmanager>("playgames");
		MissionScene("moneyspawn");
		policecarbmw drift = Add<policecarbmw>("car", "araba");
		Input.SetAxis("Horizontal", 1);
		Input.SetAxis("Vertical", 1);
		// With steering and throttle held, the score rises one per frame. The 2000th frame pays
		// 150 money and 300 score, resets driftScore and reports 300 to the leaderboard.
		for (int i = 0; i < 1999; i++) Engine.Step(0.02f);
		Assert.Equal(1999, drift.driftScore);
		Assert.Equal(0, Money);
		Engine.Step(0.02f);
		Assert.Equal(150, Money);
		Assert.Equal(300, Score);
		Assert.Equal(0, drift.driftScore);
		Assert.Equal(300, GooglePlayGames.PlayGamesPlatform.Instance.Scores["YOUR_LEADERBOARD_ID"]);
	}

	[Fact]
	public void OnlySteeringWhileDrivingDrifts()
	{
		MissionScene("moneyspawn");
		Add<TouchControlsKit.Ugui.TouchManagerUgui>("touch");
		policecarbmw drift = Add<policecarbmw>("car", "araba");
		Input.SetAxis("Vertical", 1);
		Run(1);
		Input.SetAxis("Vertical", 0);
		Input.SetAxis("Horizontal", 1);
		Run(1);
		// Throttle alone and steering alone score nothing. Touch steering together with the
		// joystick scores 1 in a single frame.
		Assert.Equal(0, drift.driftScore);
		Input.SetAxis("Horizontal", 0);
		Input.touchCount = 1;
		TouchControlsKit.TouchManagerBase.Touch("steeringWheel", -1, 0);
		TouchControlsKit.TouchManagerBase.Touch("moveJoystick", 0, 1);
		Engine.Step(0.1f);
		Assert.Equal(1, drift.driftScore);
	}

	[Fact]
	public void Guidance()
	{
		PlayerPrefs.SetInt("lang", 1);
		// The arrows aim at objects found by these names. The car at x -10 and the spot at x 10.7
		// are 20.7 apart.
		Obj("parkspot(Clone)").transform.position = new Vector3(10.7f, 0, 0);
		Obj("bomb(Clone)").transform.position = new Vector3(0, 0, -10);
		Obj("car", "araba").transform.position = new Vector3(-10, 0, 0);
		Add<distangemanager>("distance");
		MonoBehaviour[] toSpot = { Add<hondaarrow>("a"), Add<arrowhumvee>("a"), Add<arrowjeeprigged>("a"), Add<arrowkendo>("a"), Add<arrowpolicecarclassic>("a"), Add<arrowsenior>("a") };
		Transform toBomb = Add<arrowbomb>("a").transform, toCar = Add<arrowcar>("a").transform;
		Run(0.9f);
		// The distance label still reads 0 after 0.9 s and shows the truncated 20 by 1.2 s.
		Assert.Contains("Distance: 0", Engine.Labels);
		Assert.Equal(1f, toBomb.forward.z, 3);
		Run(0.3f);
		Assert.Contains("Distance: 20", Engine.Labels);
		Assert.All(toSpot, arrow => Assert.Equal(1f, arrow.transform.forward.x, 3));
		Assert.Equal(-1f, toBomb.forward.z, 3);
		// By then the spot arrows face +x, the bomb arrow faces -z and the car arrow faces -x.
		Assert.Equal(-1f, toCar.forward.x, 3);

		Engine.Reset();
		PlayerPrefs.SetInt("lang", 2);
		Add<distangemanager>("distance");
		Engine.Step(0.1f);
		// With "lang" 2, the distance label is the only label and reads in Turkish.
		Assert.Equal(new[] { "Mesafe: 0" }, Engine.Labels);
	}
}
