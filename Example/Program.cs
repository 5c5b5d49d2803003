// The start: plays Unity's part. It registers the game's four scenes (each builds, in code, the objects its
// scripts look up), starts the promo-server stand-in, loads "Main", steps frames and plays one path as a
// player would, printing what the screen shows after each step.
using System;
using System.Collections.Generic;
using System.Linq;
using MoreGames;
using TouchControlsKit.Ugui;
using UnityEngine;
using UnityEngine.UI;

static class Program
{
	/// <summary>
	/// Every label built by any scene builder is collected here and stays after its scene unloads.
	/// Show therefore skips entries that compare equal to null, are inactive or have empty text.
	/// </summary>
	static readonly List<Text> texts = new List<Text>();
	/// <summary>
	/// Filled once in Main before the first scene loads. MainMenu passes menuCars to menumanager
	/// and Level passes levelCars to gamemanager on every load.
	/// </summary>
	static GameObject[] menuCars, levelCars;

	static GameObject Obj(string name, string tag = null)
	{
		GameObject go = new GameObject(name);
		if (tag != null) go.tag = tag;
		return go;
	}

	/// <summary>
	/// Registers the Text in texts so that Show prints it. Use Obj for objects that are never
	/// printed.
	/// </summary>
	static Text Label(string name)
	{
		Text text = Obj(name).AddComponent<Text>();
		texts.Add(text);
		return text;
	}

	static T Find<T>() where T : UnityEngine.Object
	{
		return UnityEngine.Object.FindObjectOfType<T>();
	}

	/// <summary>
	/// Builder for the "Main" scene. It wires lang's seven text fields to printed labels, gives
	/// menumanager the menu car prefabs, and leaves "arabaspawn" as a plain named object where the
	/// menu car is placed.
	/// </summary>
	static void MainMenu()
	{
		Obj("exit").AddComponent<gameexit>();
		Obj("moneymanager").AddComponent<moneymanager>();
		lang language = Obj("lang").AddComponent<lang>();
		language.playText = Label("play");
		language.rateText = Label("rate");
		language.quitText = Label("quit");
		language.garageText = Label("garage");
		language.backText = Label("back");
		language.score = Label("score");
		language.money = Label("money");
		Obj("select").AddComponent<selectlang>();
		Obj("arabaspawn");
		Obj("menumanager").AddComponent<menumanager>().arabalar = menuCars;
		Obj("languages").AddComponent<languagemanager>().langMenu = Obj("langmenu");
		Obj("menu").AddComponent<MenuMain>();
		GameObject icon = Obj("more");
		icon.AddComponent<Renderer>();
		icon.AddComponent<more>();
		Obj("banner").AddComponent<banner>();
	}

	static void Garage()
	{
		GameObject garage = Obj("garage");
		// Adding carSelection while its object is inactive defers Unity's Awake and OnEnable until
		// SetActive(true) below. By then every mesh, button, menu and text field is assigned.
		garage.SetActive(false);
		carSelection select = garage.AddComponent<carSelection>();
		// The ten meshes are indexed 0 to 9, matching carSelection.carIndex.
		select.carMeshObjs = Enumerable.Range(1, 10).Select(i => Obj("mesh" + i)).ToArray();
		select.buyButton = Obj("buy");
		select.playButton = Obj("play");
		select.buyMenu = Obj("buymenu");
		select.noMoneyMenu = Obj("nomoney");
		select.headingText = Label("heading");
		select.carPriceDisplayText = Label("price");
		select.Money = Label("money");
		select.Score = Label("score");
		select.mission = Label("mission");
		garage.SetActive(true);
		garagelang words = Obj("garagelang").AddComponent<garagelang>();
		words.playText = Label("playtext");
		words.buyCarText = Label("buytext");
		words.buyMenuText = Label("buymenutext");
		words.buyMenuCancelText = Label("canceltext");
		words.noMoneyText = Label("nomoneytext");
		words.backText = Label("backtext");
		Obj("arrows").AddComponent<CarSelect>().carselection = select;
		Obj("buybutton").AddComponent<buyScript>().selectmenu = select;
		buymenu menu = Obj("buymenupanel").AddComponent<buymenu>();
		menu.buyMenu = select.buyMenu;
		menu.arabasec = select;
		Obj("nomoneypanel").AddComponent<closemoneymanager>().moneyMenu = select.noMoneyMenu;
		Obj("playbutton").AddComponent<playgame>();
	}

	static void Loading()
	{
		loading spinner = Obj("icon").AddComponent<loading>();
		spinner.loadText = Label("loadtext");
		// At 180 the icon turns 180 degrees per second of engine time.
		spinner.rotateSpeed = 180;
		Obj("progress").AddComponent<Progress>();
	}

	static void Level()
	{
		Obj("startpoint");
		Obj("gameovermenu");
		Obj("checkmsg", "checkmsg");
		Obj("distance").AddComponent<distangemanager>();
		Obj("touchmanager", "touchmanager").AddComponent<TouchManagerUgui>();
		Obj("progressbar").AddComponent<Progress>();
		// The park destination sits 30 units down +z, under the "parkpoint" tag used as the honda
		// mission's spawn in MissionTests.
		Obj("parkpoint", "parkpoint").transform.position = new Vector3(0, 0, 30);
		// Four colliders tagged park1 to park4, which Main later passes to the car as trigger
		// entries.
		for (int i = 1; i <= 4; i++) Obj("corner" + i, "park" + i).AddComponent<BoxCollider>();
		langlevel words = Obj("langlevel").AddComponent<langlevel>();
		words.replayText = Label("replay");
		words.selectCarText = Label("selectcar");
		words.mainText = Label("main");
		GameObject camera = Obj("CarCamera");
		// The follow script starts disabled. ControlsTests.CarCamera expects it to be switched on
		// after about half a second.
		camera.AddComponent<CarCameraScript>().enabled = false;
		camera.AddComponent<InGameCamera>();
		Obj("arrow").AddComponent<hondaarrow>();
		Obj("gamemanager").AddComponent<gamemanager>().Arabalar = levelCars;
	}

	static void Frames(int count)
	{
		// Each frame advances 0.05 s of engine time, so Frames(65) covers 3.25 s.
		for (int i = 0; i < count; i++) Engine.Step(0.05f);
	}

	static void Show(string step)
	{
		// One frame is stepped first, so changes made by the preceding calls are drawn into
		// Engine.Labels before printing.
		Frames(1);
		Console.WriteLine("== " + step + " (scene " + Application.loadedLevelName + ")");
		foreach (string label in Engine.Labels) Console.WriteLine("  label: " + label);
		foreach (Text text in texts.Where(t => t != null && t.gameObject.activeSelf && t.text != "")) Console.WriteLine("  text:  " + text.text);
		// "para" holds saved money and "puan" the score. An unset key reads as 0.
		Console.WriteLine("  saved money " + PlayerPrefs.GetInt("para") + ", score " + PlayerPrefs.GetInt("puan"));
	}

	static int Main()
	{
		PromoServer promo = new PromoServer(PromoServer.Files);
		// Points http_proxy at the local promo server's port, so HTTP requests that honour this
		// variable reach it.
		Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + promo.Port);
		menuCars = Enumerable.Range(1, 10).Select(i => Engine.Prefab("menucar" + i)).ToArray();
		levelCars = Enumerable.Range(1, 10).Select(i => Engine.Prefab("car" + i)).ToArray();
		// All ten level cars carry the "araba" tag, which the path later uses to find whichever
		// car gamemanager spawned.
		foreach (GameObject levelCar in levelCars) levelCar.tag = "araba";
		// Only the first level car gets movement and a park mission. The path buys nothing and
		// returns to the free car before playing.
		GameObject honda = levelCars[0];
		honda.AddComponent<CharacterController>();
		honda.AddComponent<CarMove>();
		honda.AddComponent<hondamissions>().person = Engine.Prefab("parkspot");

		Engine.AddScene("Main", MainMenu);
		Engine.AddScene("garage", Garage);
		Engine.AddScene("loading", Loading);
		Engine.AddScene("level", Level);
		Application.LoadLevel("Main");
		Frames(1);
		// Waits up to ten seconds of wall-clock time for the promo icon's picture, sleeping 10 ms
		// between frames. The loop ends either way, and the next heading reports whether the
		// picture arrived.
		for (DateTime end = DateTime.Now.AddSeconds(10); Find<more>().image == null && DateTime.Now < end; System.Threading.Thread.Sleep(10)) Frames(1);
		Show("Main menu, the promo picture " + (Find<more>().image != null ? "fetched" : "missing"));

		Find<selectlang>().doEnglish();
		Show("English chosen");
		Find<MenuMain>().garage();
		Show("Garage opened");
		Find<CarSelect>().nextCar();
		Show("Next car");
		// The second car costs money, so with little saved the purchase opens the no-money panel.
		Find<buyScript>().OpenMarket();
		Find<buymenu>().buyCar();
		Show("Buying it with too little money: no-money panel " + (Find<carSelection>().noMoneyMenu.activeSelf ? "open" : "closed"));
		Find<closemoneymanager>().moneymenuclose();
		Find<CarSelect>().backCar();
		Show("Back to the free car");
		Find<playgame>().PlayGame();
		Show("Play");
		Show("Loaded");
		GameObject car = GameObject.FindGameObjectWithTag("araba");
		foreach (string corner in new[] { "park1", "park2", "park3", "park4" })
		{
			// Sends each corner's collider to the car as OnTriggerEnter, the message a physics
			// host raises when the car overlaps it.
			car.SendMessage("OnTriggerEnter", GameObject.FindGameObjectWithTag(corner).GetComponent<Collider>());
		}
		// 65 frames of 0.05 s make 3.25 s, a little past the three-second hold.
		Frames(65);
		Show("All four park corners held for 3 s");
		// Escape stays held from here. In the level, MenuTests.BackKey expects the back key to
		// lead to "Main".
		Input.SetKey(KeyCode.Escape, true);
		Frames(1);
		Show("Escape");
		// Exit code 0 requires no engine errors and exactly 5 money and 100 score saved. Those are
		// the amounts one honda park pays in MissionTests.ParkMissions, so the check also relies
		// on nothing being saved beforehand.
		return Engine.Errors.Count == 0 && PlayerPrefs.GetInt("para") == 5 && PlayerPrefs.GetInt("puan") == 100 ? 0 : 1;
	}
}
