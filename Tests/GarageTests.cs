/*
 * Builds the garage in code and checks browsing, prices, texts and purchases as CarSelect,
 * buyScript, buymenu and closemoneymanager drive carSelection. OpenGarage registers the builder as
 * the "garage" scene, loads it and steps one frame before the test looks objects up. Ownership is
 * read back from PlayerPrefs. "araba" is the chosen car counted from 1, "arabaN" set to 1 marks
 * car N as bought, and the static carSelection.carIndex, counted from 0, picks the first car
 * shown.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GarageTests : GameTest
{
	/// <summary>The garage as the scene holds it: carSelection's object is wired before it is enabled.</summary>
	static carSelection Garage()
	{
		GameObject garage = Obj("garage");
		garage.SetActive(false);
		carSelection select = garage.AddComponent<carSelection>();
		select.carMeshObjs = Enumerable.Range(1, 10).Select(i => Obj("mesh" + i)).ToArray();
		select.buyButton = Obj("buy");
		select.playButton = Obj("play");
		select.buyMenu = Obj("buymenu");
		select.noMoneyMenu = Obj("nomoney");
		Text[] t = Texts(5);
		select.headingText = t[0]; select.carPriceDisplayText = t[1]; select.Money = t[2]; select.Score = t[3]; select.mission = t[4];
		garage.SetActive(true);
		Add<CarSelect>("arrows").carselection = select;
		Add<buyScript>("buybutton").selectmenu = select;
		buymenu menu = Add<buymenu>("buymenupanel");
		menu.buyMenu = select.buyMenu;
		menu.arabasec = select;
		Add<closemoneymanager>("nomoneypanel").moneyMenu = select.noMoneyMenu;
		return select;
	}

	static carSelection OpenGarage()
	{
		// The builder runs inside the scene load, so its return value is dropped and the instance
		// is found after the step instead.
		Engine.AddScene("garage", () => Garage());
		Application.LoadLevel("garage");
		Engine.Step(0.1f);
		return Object.FindObjectOfType<carSelection>();
	}

	static int ActiveMesh(carSelection select)
	{
		// Returns the active mesh's index only when exactly one mesh is active. Zero or several
		// active meshes give -1, so a test fails when meshes overlap or none shows. For example,
		// with only mesh 2 active it returns 2.
		return select.carMeshObjs.Count(m => m.activeSelf) == 1 ? System.Array.FindIndex(select.carMeshObjs, m => m.activeSelf) : -1;
	}

	[Fact]
	public void GarageBrowsing()
	{
		PlayerPrefs.SetInt("lang", 1);
		PlayerPrefs.SetInt("araba3", 1);
		// Index 2 is the third car, which "araba3" marks as owned, so it opens with Play shown and
		// "araba" set to 3.
		carSelection.carIndex = 2;
		carSelection select = OpenGarage();
		Assert.Equal("MODEL : Humvee", select.headingText.text);
		Assert.Equal(2, ActiveMesh(select));
		Assert.Equal("Price  :     10000 ", select.carPriceDisplayText.text);
		Assert.True(select.playButton.activeSelf);
		Assert.False(select.buyButton.activeSelf);
		Assert.Equal(3, PlayerPrefs.GetInt("araba"));

		CarSelect arrows = Object.FindObjectOfType<CarSelect>();
		// Moving to index 3, an unowned car, shows Buy and leaves the saved choice at 3.
		arrows.nextCar();
		Assert.Equal(3, ActiveMesh(select));
		Assert.Equal("Mission : Pickup Person", select.mission.text);
		Assert.True(select.buyButton.activeSelf);
		Assert.False(select.playButton.activeSelf);
		Assert.Equal(3, PlayerPrefs.GetInt("araba"));

		// Three steps back from index 3 reach the free first car, and "araba" becomes 1.
		arrows.backCar();
		arrows.backCar();
		arrows.backCar();
		Assert.Equal(0, ActiveMesh(select));
		Assert.Equal("Price  :    FREE ", select.carPriceDisplayText.text);
		Assert.True(select.playButton.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("araba"));
	}

	[Fact]
	public void BrowsingWrapsAroundBothWays()
	{
		carSelection select = OpenGarage();
		CarSelect arrows = Object.FindObjectOfType<CarSelect>();
		// Going back from index 0 wraps to 9. With no "lang" saved, the garage texts come out in
		// Turkish.
		arrows.backCar();
		Assert.Equal(9, ActiveMesh(select));
		Assert.Equal("MODEL : 4x4 Mafya Arabası", select.headingText.text);
		Assert.Equal("Fiyat  :     50000 ", select.carPriceDisplayText.text);
		arrows.nextCar();
		Assert.Equal(0, ActiveMesh(select));
		Assert.Equal("Görev : Park", select.mission.text);
	}

	[Fact]
	public void GaragePurchase()
	{
		// 5000 is exactly the second car's price, so the purchase leaves 0 money, marks "araba2"
		// and makes it the chosen car.
		PlayerPrefs.SetInt("para", 5000);
		PlayerPrefs.SetInt("lang", 1);
		carSelection select = OpenGarage();
		Object.FindObjectOfType<CarSelect>().nextCar();
		Object.FindObjectOfType<buyScript>().OpenMarket();
		Assert.True(select.buyMenu.activeSelf);
		Object.FindObjectOfType<buymenu>().buyCar();
		Assert.Equal(0, Money);
		Assert.Equal(1, PlayerPrefs.GetInt("araba2"));
		Assert.Equal(2, PlayerPrefs.GetInt("araba"));
		Assert.True(select.playButton.activeSelf);
		Assert.False(select.buyButton.activeSelf);
		Assert.False(select.buyMenu.activeSelf);

		Engine.Step(0.1f);
		// After one frame the labels appear in this order: money, score, model, price, the two
		// bonuses and the mission.
		Assert.Equal(new[] { "Total Money: 0", "Total Score: 0", "MODEL : Hummer", "Price  :     5000 ",
			"Increase Money  : +50 ", "Increase Score  :  +200 ", "Mission : Collect Coins" }, Engine.Labels);

		select.buyMenu.SetActive(true);
		Object.FindObjectOfType<buymenu>().back();
		Assert.False(select.buyMenu.activeSelf);
		select.noMoneyMenu.SetActive(true);
		Object.FindObjectOfType<closemoneymanager>().moneymenuclose();
		Assert.False(select.noMoneyMenu.activeSelf);
	}

	[Fact]
	public void OneShortOpensTheNoMoneyPanelAndSavesNothing()
	{
		// 9999 is one short of the third car's 10000 price. The no-money panel opens, and money,
		// ownership and choice stay unchanged.
		PlayerPrefs.SetInt("para", 9999);
		carSelection select = OpenGarage();
		CarSelect arrows = Object.FindObjectOfType<CarSelect>();
		arrows.nextCar();
		arrows.nextCar();
		Object.FindObjectOfType<buyScript>().OpenMarket();
		Object.FindObjectOfType<buymenu>().buyCar();
		Assert.True(select.noMoneyMenu.activeSelf);
		Assert.False(select.buyMenu.activeSelf);
		Assert.True(select.buyButton.activeSelf);
		Assert.Equal(9999, Money);
		Assert.Equal(0, PlayerPrefs.GetInt("araba3"));
		Assert.Equal(1, PlayerPrefs.GetInt("araba"));
	}

	[Fact]
	public void ABoughtCarStaysOwnedWhenBrowsedBackTo()
	{
		// The last car costs 50000, so 60000 leaves 10000. buyCar is called without OpenMarket.
		PlayerPrefs.SetInt("para", 60000);
		carSelection select = OpenGarage();
		CarSelect arrows = Object.FindObjectOfType<CarSelect>();
		arrows.backCar();
		Object.FindObjectOfType<buymenu>().buyCar();
		Assert.Equal(10000, Money);
		arrows.nextCar();
		arrows.backCar();
		Assert.True(select.playButton.activeSelf);
		Assert.False(select.buyButton.activeSelf);
		// Browsing away and back keeps Play shown, and "araba" stays at 10.
		Assert.Equal(10, PlayerPrefs.GetInt("araba"));
	}
}
