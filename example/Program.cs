/*
 * Builds the game's objects in code and drives them from the command line. Each argument word
 * names an action, and every word but vk and facebook is followed by a number. One engine frame
 * runs after each action. GameScene creates the objects, links them through fields and reflection,
 * and keeps the ones that Main and the tests read back afterwards.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;

/// <summary>
/// The game's objects, built in code and wired as the scene file wires them in the editor.
/// </summary>
public class GameScene {

	public Shop shop;
	public Social social;
	public AudioSource click;
	public Text coins;
	public GameObject losePanel, armature;
	public StatsPlayer player;

	public GameScene () {
		new GameObject ("Logo").AddComponent<logo> ().Timer = 3;

		var menu = new GameObject ("Menu");
		menu.AddComponent<DataBase> ();
		// A single AudioSource serves as both the menu's Sound and click, so click.timesPlayed
		// counts every Sound.Play.
		menu.AddComponent<Menu> ().Sound = click = menu.AddComponent<AudioSource> ();
		shop = menu.AddComponent<Shop> ();
		social = menu.AddComponent<Social> ();
		shop.MMT = coins = new GameObject ("Coins").AddComponent<Text> ();
		for (int i = 1; i <= 5; i++) {
			var take = new GameObject ("Take" + i);
			take.SetActive (false);
			// Shop's fields are found by name through reflection, so Shop needs public fields
			// Take1–Take5 and Buy1–Buy5. For a missing field, GetField returns null and SetValue
			// throws.
			typeof (Shop).GetField (take.name).SetValue (shop, take);
			typeof (Shop).GetField ("Buy" + i).SetValue (shop, new GameObject ("Buy" + i));
		}

		// The tag lets GameObject.FindWithTag("Finish") find this object, but only while it is
		// active.
		var finish = new GameObject ("GameOver") { tag = "Finish" };
		finish.AddComponent<GameOver> ().LosePanel = losePanel = new GameObject ("LosePanel");
		losePanel.SetActive (false);

		var p = new GameObject ("Player");
		player = p.AddComponent<StatsPlayer> ();
		p.AddComponent<CharacterControllerScript> ();
		player.HpBar = new GameObject ("HpBar").AddComponent<Image> ();
		player.Armature = armature = new GameObject ("Armature");
		player.Body = new GameObject ("Body");
		player.blood = new [] { new GameObject ("Blood1"), new GameObject ("Blood2") };
	}

	/// <summary>
	/// How many copies of the prefabs so named were spawned.
	/// </summary>
	public static int Spawned (string name) => Engine.Objects.Count (o => o.name.StartsWith (name) && o.name.EndsWith ("(Clone)"));
}

/// <summary>
/// Plays the Unity player's part: one frame, then an action and a frame for each word, then the screen.
/// </summary>
static class Program {

	static void Main (string[] args) {
		// With the invariant culture, float.Parse reads "0.5" with a dot and the printed numbers
		// use dots on any machine.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		var s = new GameScene ();
		Engine.Frame (0);
		for (int i = 0; i < args.Length; i++) {
			string word = args [i];
			// ++i consumes the number, so "hit 30 wait 2" gives Uron(30) and a 0.1 frame, then a
			// 2-second frame. A missing number throws.
			float n = word == "vk" || word == "facebook" ? 0 : float.Parse (args [++i]), dt = 0.1f;
			if (word == "vk") s.social.VK ();
			if (word == "facebook") s.social.Facebook ();
			if (word == "buy") s.shop.ButtonBuy ((int)n);
			if (word == "take") s.shop.ButtonTake ((int)n);
			if (word == "hit") s.player.Uron (n);
			// The axis keeps its value over later frames until another move sets it.
			if (word == "move") CrossPlatformInputManager.SetAxis ("Horizontal", n);
			if (word == "wait") dt = n;
			Engine.Frame (dt);
		}
		var bar = s.player.HpBar;
		Console.WriteLine ("level: " + Application.loadedLevelName + "\ncoins: " + s.coins.text);
		for (int i = 1; i <= 5; i++)
			Console.WriteLine ("weapon" + i + ": " + (((GameObject)typeof (Shop).GetField ("Take" + i).GetValue (s.shop)).activeSelf ? "Take" : "Buy"));
		Console.WriteLine ("weapon: " + PlayerPrefs.GetString ("weapon") + "\nclicks: " + s.click.timesPlayed);
		Console.WriteLine ("HP: " + s.player.HP + ", bar width " + bar.transform.localScale.x + ", colour r=" + bar.color.r + " g=" + bar.color.g);
		Console.WriteLine ("x: " + s.player.transform.position.x + "\nmodel shown: " + s.armature.activeSelf + "\nlose panel shown: " + s.losePanel.activeSelf);
		Console.WriteLine ("bodies: " + GameScene.Spawned ("Body") + ", blood: " + GameScene.Spawned ("Blood"));
		// Saving to PlayerPrefs.txt lets the next run start from the coins and weapons left by
		// this one.
		PlayerPrefs.Save ();
	}
}
