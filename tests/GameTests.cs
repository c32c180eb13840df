/*
 * Checks the game through GameScene and the stub engine. Time advances with Engine.Frame, and
 * results are read from the scene's objects, from PlayerPrefs and from the console.
 */
using System;
using System.IO;
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;
using Xunit;

/// <summary>
/// One test a job, through the host's scene; each starts from an empty scene, prefs and axes.
/// </summary>
public class GameTests {

	readonly GameScene s;

	/// <summary>
	/// Engine.Objects and the prefs are static, so without Reset each test would inherit the
	/// objects and keys left by earlier ones.
	/// </summary>
	public GameTests () {
		Engine.Reset ();
		s = new GameScene ();
	}

	[Fact]
	public void SplashLoadsMenuAfterTimer () {
		Engine.Frame (0);
		// After 0 + 2.9 seconds the three-second timer has not run out. The next 0.2 seconds takes
		// the total to 3.1.
		Engine.Frame (2.9f);
		Assert.Null (Application.loadedLevelName);
		Engine.Frame (0.2f);
		Assert.Equal ("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void ShopOpensWithSavedCoinsAndWeapons () {
		// The keys are set before the first frame, so they are in place when the scripts' Awake
		// and Start run.
		PlayerPrefs.SetInt ("money", 300);
		PlayerPrefs.SetInt ("weapon2", 1);
		Engine.Frame (0);
		Assert.Equal ("300", s.coins.text);
		Assert.True (s.shop.Take2.activeSelf);
		Assert.False (s.shop.Buy2.activeSelf);
		Assert.False (s.shop.Take1.activeSelf);
		Assert.True (s.shop.Buy1.activeSelf);
		Assert.True (PlayerPrefs.HasKey ("weapon5"));
		Assert.Equal ("kick", PlayerPrefs.GetString ("weapon"));
	}

	[Fact]
	public void BuyPaysWhenCoinsMeetThePrice () {
		PlayerPrefs.SetInt ("money", 300);
		Engine.Frame (0);
		s.shop.ButtonBuy (2);
		// 300 − 50 means the second weapon cost 250. The next buy, with only 50 coins, must change
		// nothing except playing the click.
		Assert.Equal ("50", s.coins.text);
		Assert.True (s.shop.Take2.activeSelf);
		Assert.False (s.shop.Buy2.activeSelf);
		Assert.Equal (1, PlayerPrefs.GetInt ("weapon2"));
		s.shop.ButtonBuy (1);
		Assert.Equal ("50", s.coins.text);
		Assert.False (s.shop.Take1.activeSelf);
		Assert.Equal (0, PlayerPrefs.GetInt ("weapon1"));
		Assert.Equal (2, s.click.timesPlayed);
	}

	[Fact]
	public void TakeChoosesTheWeapon () {
		Engine.Frame (0);
		s.shop.ButtonTake (4);
		Assert.Equal ("goldsword", PlayerPrefs.GetString ("weapon"));
		Assert.Equal (1, s.click.timesPlayed);
	}

	[Fact]
	public void DamageLowersHpAndBarWithinBounds () {
		Engine.Frame (0);
		// This expects HP of 100 − 75 = 25 and a bar scale of 25/100. The later Uron(−200) checks
		// that HP stops at 100.
		s.player.Uron (75);
		Engine.Frame (0.1f);
		Assert.Equal (25, s.player.HP);
		Assert.Equal (0.25f, s.player.HpBar.transform.localScale.x);
		Assert.Equal (0.75f, s.player.HpBar.color.r, 3);
		Assert.Equal (1, GameScene.Spawned ("Blood"));
		s.player.Uron (-200);
		Engine.Frame (0.1f);
		Assert.Equal (100, s.player.HP);
	}

	[Fact]
	public void DeathShowsLosePanelOnceAndStopsMovement () {
		CrossPlatformInputManager.SetAxis ("Horizontal", 1);
		Engine.Frame (0.1f);
		float x = s.player.transform.position.x;
		Assert.True (x > 0);
		s.player.Uron (150);
		// Three frames after the death check that the panel and body appear just once. An
		// unchanged x shows that movement stopped, even though the axis is still 1.
		for (int i = 0; i < 3; i++) Engine.Frame (0.1f);
		Assert.Equal (0, s.player.HP);
		Assert.True (s.losePanel.activeSelf);
		Assert.False (s.armature.activeSelf);
		Assert.Equal (1, GameScene.Spawned ("Body"));
		Assert.Equal (x, s.player.transform.position.x);
	}

	[Fact]
	public void VkOpensTheCommunityPage () {
		var output = new StringWriter ();
		var console = Console.Out;
		// Output is redirected because the stub's OpenURL prints the address instead of opening
		// it.
		Console.SetOut (output);
		s.social.VK ();
		Console.SetOut (console);
		Assert.Contains ("https://new.vk.com/sample_group", output.ToString ());
	}
}
