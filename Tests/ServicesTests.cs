using System;
using System.IO;
using GoogleMobileAds.Common;
using GooglePlayGames;
using MoreGames;
using UnityEngine;
using Xunit;

public class ServicesTests : GameTest
{
	/// <summary>
	/// The process id in the folder name keeps two test runs on one machine from sharing the same
	/// temp files.
	/// </summary>
	static readonly string folder = Path.Combine(Path.GetTempPath(), "promo-" + Environment.ProcessId);
	static PromoServer server;

	/// <summary>The promo-server stand-in over a copy of its files, with this process's http_proxy pointed at it.</summary>
	static more Fetch(string link)
	{
		// The server is static, so it starts once for the whole class, and later calls only
		// rewrite ads.txt.
		if (server == null)
		{
			Directory.CreateDirectory(folder);
			foreach (string file in new[] { "photo.txt", "photo.png" }) File.Copy(Path.Combine(PromoServer.Files, file), Path.Combine(folder, file), true);
			server = new PromoServer(folder);
			Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + server.Port);
		}
		// ads.txt is rewritten before the more component is added, so each test serves its own
		// link.
		File.WriteAllText(Path.Combine(folder, "ads.txt"), link);
		GameObject icon = Obj("more");
		icon.AddComponent<Renderer>();
		more promo = icon.AddComponent<more>();
		// Steps the engine until the image arrives or 20 seconds pass. On timeout it returns with
		// image still null.
		for (DateTime end = DateTime.Now.AddSeconds(20); promo.image == null && DateTime.Now < end; System.Threading.Thread.Sleep(5)) Engine.Step(0.02f);
		return promo;
	}

	[Fact]
	public void MoreGames()
	{
		more promo = Fetch(File.ReadAllText(Path.Combine(PromoServer.Files, "ads.txt")));
		Assert.Equal("http://m.moregames.example/game", promo.gameurl);
		Assert.Equal("http://m.moregames.example/photo.png", promo.photourl);
		Assert.Equal(64, promo.image.width);
		Assert.Equal(64, promo.renderer.material.mainTexture.height);
		Engine.Click(100, 400);
		Engine.Step(0.02f);
		Assert.Equal("http://m.moregames.example/game", Engine.OpenedUrl);
	}

	[Fact]
	public void MoreGamesOpensNoLinkThatIsNoWebAddress()
	{
		more promo = Fetch("market://details?id=other");
		Assert.Equal("market://details?id=other", promo.gameurl);
		Engine.Click(100, 400);
		Engine.Step(0.02f);
		Assert.Null(Engine.OpenedUrl);
	}

	[Fact]
	public void Leaderboard()
	{
		Add<playgamesmanager>("playgames");
		Engine.Step(0.1f);
		PlayGamesPlatform games = Assert.IsType<PlayGamesPlatform>(Social.Active);
		Add<openleaderboard>("leaderboard").open();
		Assert.Equal(1, games.LeaderboardShown);
	}

	[Fact]
	public void Ads()
	{
		// Asked is a shared list, so it is cleared before each ad and the assert sees only that
		// ad's calls.
		AdNetworkClient.Asked.Clear();
		Add<banner>("banner");
		Engine.Step(0.1f);
		Assert.Equal(new[] { "banner YOUR_BANNER_AD_UNIT_ID 320x50 created at TopLeft", "banner YOUR_BANNER_AD_UNIT_ID loaded" }, AdNetworkClient.Asked);

		AdNetworkClient.Asked.Clear();
		Add<gecis>("gecis");
		Engine.Step(0.1f);
		Assert.Equal(new[] { "interstitial YOUR_INTERSTITIAL_AD_UNIT_ID created", "interstitial YOUR_INTERSTITIAL_AD_UNIT_ID loaded" }, AdNetworkClient.Asked);
		// The interstitial is shown one step after it loads, as the third entry.
		Engine.Step(0.1f);
		Assert.Equal("interstitial YOUR_INTERSTITIAL_AD_UNIT_ID shown", AdNetworkClient.Asked[2]);
	}

	[Fact]
	public void EditorWarning()
	{
		GameObject shown = Obj("warning");
		GUIText red = shown.AddComponent<GUIText>();
		shown.AddComponent<NoAdsInUnityEditorWarningLogic>().displayWarningText = true;
		GUIText plain = Obj("plain").AddComponent<GUIText>();
		plain.gameObject.AddComponent<NoAdsInUnityEditorWarningLogic>();
		Engine.Step(0.1f);
		Assert.Equal(Color.red, red.color);
		Assert.Equal(new Color(), plain.color);
	}
}
