/*
 * Checks the menu buttons, the back key, language texts, menu and level car spawning, the money
 * label and the loading screen by building each scene's objects in code and stepping the engine.
 * Scenes are registered by name with builder callbacks, and each load is followed by a step before
 * the result is read. Saved values live in PlayerPrefs under "lang" (1 English, 2 Turkish), "para"
 * money, "puan" score, "araba" chosen car and "mode".
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
	static void Scenes(params string[] names)
	{
		// Empty builders are enough when a test only reads the loaded scene's name.
		foreach (string name in names) Engine.AddScene(name, () => { });
	}

	[Fact]
	public void MenuButtons()
	{
		Scenes("Main", "garage", "loading");
		MenuMain menu = Add<MenuMain>("menu");
		menu.playgame();
		Engine.Step(0.1f);
		Assert.Equal("loading", Application.loadedLevelName);

		// A fresh MenuMain is added after each load, because objects of a replaced scene do not
		// survive the load.
		menu = Add<MenuMain>("menu");
		menu.garage();
		Engine.Step(0.1f);
		Assert.Equal("garage", Application.loadedLevelName);

		// Modes 1, 2 and 3 come from freemode, parkmode and driftmode. Each one saves "mode" and
		// then opens the garage.
		foreach (int mode in new[] { 1, 2, 3 })
		{
			Application.LoadLevel("Main");
			Engine.Step(0.1f);
			menu = Add<MenuMain>("menu");
			if (mode == 1) menu.freemode();
			if (mode == 2) menu.parkmode();
			if (mode == 3) menu.driftmode();
			Engine.Step(0.1f);
			Assert.Equal(mode, PlayerPrefs.GetInt("mode"));
			Assert.Equal("garage", Application.loadedLevelName);
		}

		menu.rategame();
		// Engine.OpenedUrl and Engine.QuitRequested record the requests, so nothing is opened or
		// closed.
		Assert.StartsWith("https://play.google.com/store/apps/details?id=", Engine.OpenedUrl);
		menu.quitgame();
		Assert.True(Engine.QuitRequested);

		Add<playgame>("play").PlayGame();
		Engine.Step(0.1f);
		Assert.Equal("loading", Application.loadedLevelName);
		Add<panel2>("panel").GarageGo();
		Engine.Step(0.1f);
		Assert.Equal("garage", Application.loadedLevelName);
		Add<panel2>("panel").MainMenu();
		Engine.Step(0.1f);
		Assert.Equal("Main", Application.loadedLevelName);
	}

	[Fact]
	public void BackKey()
	{
		// Counts how often the level builder runs, to tell a reload apart from staying put.
		int levelBuilds = 0;
		List<gameexit> exits = new List<gameexit>();
		Engine.AddScene("Main", () => exits.Add(Add<gameexit>("exit")));
		Engine.AddScene("garage", () => { });
		Engine.AddScene("level", () => { levelBuilds++; Add<restart>("restart"); });
		Application.LoadLevel("Main");
		Engine.Step(0.1f);
		Application.LoadLevel("garage");
		Engine.Step(0.1f);
		Assert.NotNull(Object.FindObjectOfType<gameexit>());
		Input.SetKey(KeyCode.Escape, true);
		Engine.Step(0.1f);
		Engine.Step(0.1f);
		Assert.Equal("Main", Application.loadedLevelName);
		// The gameexit built by the first Main survives into the garage. The one built when Main
		// is loaded again is destroyed, and Escape from the garage returns to Main within two
		// steps.
		Assert.True(exits[0] != null && exits[1] == null);

		Engine.Reset();
		Engine.AddScene("Main", () => { });
		Engine.AddScene("level", () => { levelBuilds++; Add<restart>("restart"); });
		// Loading by index, "level" is 1 because it was registered second after "Main".
		Application.LoadLevel(1);
		Engine.Step(0.1f);
		// A click 90 pixels from the right edge near the top is expected to rebuild the level.
		// levelBuilds reaches 2 and the loaded index stays 1.
		Engine.Click(Screen.width - 90, 10);
		Engine.Step(0.1f);
		Engine.Step(0.1f);
		Assert.Equal(2, levelBuilds);
		Assert.Equal(1, Application.loadedLevel);
		Input.SetKey(KeyCode.Escape, true);
		Engine.Step(0.1f);
		Engine.Step(0.1f);
		Assert.Equal("Main", Application.loadedLevelName);
	}

	static lang MenuTexts()
	{
		lang texts = Add<lang>("lang");
		Text[] t = Texts(7);
		// The seven texts follow lang's field order. Index 5 is score and index 6 is money.
		texts.playText = t[0]; texts.rateText = t[1]; texts.quitText = t[2]; texts.garageText = t[3];
		texts.backText = t[4]; texts.score = t[5]; texts.money = t[6];
		return texts;
	}

	[Fact]
	public void Language()
	{
		PlayerPrefs.SetInt("para", 300);
		PlayerPrefs.SetInt("puan", 40);
		lang texts = MenuTexts();
		selectlang select = Add<selectlang>("select");
		GameObject langMenu = Obj("langmenu");
		Add<languagemanager>("languages").langMenu = langMenu;
		Engine.Step(0.1f);
		// With no language saved, the totals come out in English.
		Assert.Equal("Total Money : 300", texts.money.text);
		Assert.Equal("Total Score : 40", texts.score.text);
		Assert.False(langMenu.activeSelf);

		Object.FindObjectOfType<languagemanager>().Open();
		Assert.True(langMenu.activeSelf);
		select.doTurkish();
		Assert.Equal(2, PlayerPrefs.GetInt("lang"));
		Assert.Equal(new[] { "Oyna", "Destek Ol", "Kapat", "Garaj", "Geri", "Toplam Puan : 40", "Toplam Para : 300" },
			new[] { texts.playText, texts.rateText, texts.quitText, texts.garageText, texts.backText, texts.score, texts.money }.Select(t => t.text));
		select.doEnglish();
		Assert.Equal(1, PlayerPrefs.GetInt("lang"));
		Assert.Equal(new[] { "Play Game", "Rate Game", "Quit", "Garage", "Back", "Total Score : 40", "Total Money : 300" },
			new[] { texts.playText, texts.rateText, texts.quitText, texts.garageText, texts.backText, texts.score, texts.money }.Select(t => t.text));
		back close = Add<back>("back");
		close.LangMenu = langMenu;
		close.close();
		Assert.False(langMenu.activeSelf);
	}

	[Fact]
	public void MenuManagerAppliesTheSavedLanguage()
	{
		PlayerPrefs.SetInt("lang", 2);
		lang texts = MenuTexts();
		Obj("arabaspawn");
		// arabalar can be indexed straight after AddComponent, so menumanager's array already
		// exists.
		Add<menumanager>("menumanager").arabalar[0] = Prefab("car1");
		Engine.Step(0.1f);
		Assert.Equal("Oyna", texts.playText.text);
		Assert.Equal("Toplam Para : 0", texts.money.text);

		// The second half creates menumanager before the texts, so the saved money still shows
		// whichever order the objects are added in.
		Engine.Reset();
		PlayerPrefs.SetInt("lang", 2);
		PlayerPrefs.SetInt("para", 70);
		Obj("arabaspawn");
		Add<menumanager>("menumanager").arabalar[0] = Prefab("car1");
		texts = MenuTexts();
		Engine.Step(0.1f);
		Assert.Equal("Toplam Para : 70", texts.money.text);
	}

	static menumanager MenuCars()
	{
		MenuTexts();
		Obj("arabaspawn").transform.position = new Vector3(1, 2, 3);
		menumanager manager = Add<menumanager>("menumanager");
		for (int i = 0; i < 10; i++)
		{
			manager.arabalar[i] = Prefab("car" + (i + 1));
			// The prefabs are deactivated, yet the spawned clone is expected to be active.
			manager.arabalar[i].SetActive(false);
		}
		return manager;
	}

	[Fact]
	public void MenuCar()
	{
		PlayerPrefs.SetInt("araba", 4);
		MenuCars();
		Engine.Step(0.1f);
		// "araba" 4 spawns the fourth prefab's clone at arabaspawn's position (1,2,3).
		GameObject car = GameObject.Find("car4(Clone)");
		Assert.True(car.activeSelf);
		Assert.Equal(new Vector3(1, 2, 3), car.transform.position);

		Engine.Reset();
		PlayerPrefs.SetInt("araba", 4);
		PlayerPrefs.SetInt("para", 900);
		// With deleteAll set, the saved money reads 0 and the menu falls back to the first car.
		MenuCars().deleteAll = true;
		Engine.Step(0.1f);
		Assert.Equal(0, Money);
		Assert.NotNull(GameObject.Find("car1(Clone)"));
	}

	[Fact]
	public void ChosenCarZeroIsTheFirstAndAboveTenIsNone()
	{
		MenuCars();
		Engine.Step(0.1f);
		// An unset "araba" (0) spawns the first car. Below, 11 spawns no car in the menu or the
		// level.
		Assert.NotNull(GameObject.Find("car1(Clone)"));

		Engine.Reset();
		PlayerPrefs.SetInt("araba", 11);
		MenuCars();
		Obj("startpoint");
		gamemanager level = Add<gamemanager>("gamemanager");
		level.Arabalar = Enumerable.Range(1, 10).Select(i => Prefab("levelcar" + i)).ToArray();
		Engine.Step(0.1f);
		Assert.DoesNotContain(Enumerable.Range(1, 10), i => GameObject.Find("car" + i + "(Clone)") != null || GameObject.Find("levelcar" + i + "(Clone)") != null);

		Engine.Reset();
		Obj("startpoint");
		Add<gamemanager>("gamemanager").Arabalar = Enumerable.Range(1, 10).Select(i => Prefab("levelcar" + i)).ToArray();
		Engine.Step(0.1f);
		Assert.NotNull(GameObject.Find("levelcar1(Clone)"));
	}

	[Fact]
	public void MoneyLabel()
	{
		Engine.AddScene("Main", () => Add<moneymanager>("moneymanager"));
		Engine.AddScene("garage", () => { });
		PlayerPrefs.SetInt("para", 100);
		Application.LoadLevel("Main");
		Engine.Step(0.1f);
		// The money label built in Main is still shown after loading the garage and picks up the
		// new value. Returning to Main does not add a second label.
		Assert.Contains("Total Money: 100", Engine.Labels);

		Application.LoadLevel("garage");
		PlayerPrefs.SetInt("para", 250);
		Engine.Step(0.1f);
		Assert.Equal(new[] { "Total Money: 250" }, Engine.Labels);

		Application.LoadLevel("Main");
		Engine.Step(0.1f);
		Engine.Step(0.1f);
		Assert.Equal(new[] { "Total Money: 250" }, Engine.Labels);
	}

	/// <summary>The garage's, the level's and the loading screen's texts, shown in the given language.</summary>
	static Text[] TextScreens(int language)
	{
		// Resets the engine itself, so one test can call it once per language.
		Engine.Reset();
		PlayerPrefs.SetInt("lang", language);
		garagelang garage = Add<garagelang>("garagelang");
		Text[] t = Texts(10);
		garage.playText = t[0]; garage.buyCarText = t[1]; garage.buyMenuText = t[2];
		garage.buyMenuCancelText = t[3]; garage.noMoneyText = t[4]; garage.backText = t[5];
		langlevel level = Add<langlevel>("langlevel");
		level.replayText = t[6]; level.selectCarText = t[7]; level.mainText = t[8];
		// "level" is registered because the loading component loads it.
		Engine.AddScene("level", () => { });
		Add<loading>("loading").loadText = t[9];
		// The preset text shows whether the loading screen overwrites its label.
		t[9].text = "as set";
		Engine.Step(0.1f);
		return t;
	}

	[Fact]
	public void ScreenTexts()
	{
		Assert.Equal(new[] { "Play", "Buy", "Buy", "Cancel", "Not Enough Money", "Back", "Try Again", "Select Car", "Main Menu", "Game is Loading.." },
			TextScreens(1).Select(t => t.text));
	}

	[Fact]
	public void ScreenTextsInTurkishAndUnsetLanguage()
	{
		string[] turkish = { "Oyna", "Satin Al", "Satin Al", "iptal", "Yeterli Para Yok", "Geri", "Tekrar Dene", "Garaj", "Ana Menu" };
		Assert.Equal(turkish.Append("Oyun Yükleniyor.."), TextScreens(2).Select(t => t.text));
		// With "lang" unset (0), the garage and level texts are Turkish, but the loading label
		// keeps its preset text.
		Assert.Equal(turkish.Append("as set"), TextScreens(0).Select(t => t.text));
	}

	[Fact]
	public void Loading()
	{
		Engine.AddScene("loading", () =>
		{
			loading spinner = Add<loading>("icon");
			spinner.loadText = Add<Text>("loadtext");
			spinner.rotateSpeed = 90;
		});
		Engine.AddScene("level", () => Obj("levelmarker"));
		Application.LoadLevel("loading");
		Engine.Step(0.5f);
		// At 90 degrees per second, 0.5 s turns the icon by -45 degrees about z. Only the z
		// components of the quaternions are compared.
		Assert.Equal(Quaternion.Euler(0, 0, -45).z, GameObject.Find("icon").transform.rotation.z, 3);
		Engine.Step(0.1f);
		Assert.Equal("level", Application.loadedLevelName);
		Assert.NotNull(GameObject.Find("levelmarker"));

		Progress bar = Add<Progress>("progress");
		// barDisplay is private, so it is read by reflection.
		System.Reflection.FieldInfo shown = typeof(Progress).GetField("barDisplay", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
		Engine.Step(0.5f);
		// The expected bar moves 0.5 per second and reverses at 1 and at 0. It reads 0.25 at 0.5
		// s, hits 1 (clamped from 1.25) at 2.5 s, falls to 0.5 by 3.5 s, hits 0 (clamped) at 5.5
		// s, and rises to 0.25 at 6 s.
		Assert.Equal(0.25f, (float)shown.GetValue(bar), 3);
		Engine.Step(2f);
		Assert.Equal(1f, (float)shown.GetValue(bar));
		Engine.Step(1f);
		Assert.Equal(0.5f, (float)shown.GetValue(bar), 3);
		Engine.Step(2f);
		Assert.Equal(0f, (float)shown.GetValue(bar));
		Engine.Step(0.5f);
		Assert.Equal(0.25f, (float)shown.GetValue(bar), 3);
	}
}
