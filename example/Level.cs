// The host's part, and no more: it builds a level's scene as the Unity inspector would wire Game_Manager, runs the
// engine's loop and turns typed lines into what a player and the rest of the game do. Scene index 1 is the menu
// (menuLevelNumber), level N is scene N + 1.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Level {

	/// <summary>
	/// Manager of the level now built; null before any load and after the menu index, when Shows
	/// answers no level is open.
	/// </summary>
	public static Game_Manager gm;
	/// <summary>
	/// Set from the last load command and read by Build, so they hold for every scene built until
	/// the next load command.
	/// </summary>
	private static bool demo, seagull;
	/// <summary>
	/// Objects made by Make(name, shown), whose active state Shows reports; components made by
	/// Make&lt;T&gt; are not listed.
	/// </summary>
	private static List<GameObject> screen = new List<GameObject> ();
	/// <summary>
	/// The only Game_Manager methods that click may call by reflection, each without arguments.
	/// </summary>
	private static string[] buttons = { "onPauseClick", "onResumeClick", "Continue", "onMenuClick", "onNextClick", "onRestartClick",
		"Bonus_health", "Bonus_fuel", "close_fuel_bonus", "Buy_player_Health", "Buy_player_Health2", "inapp_fuel", "fbShare" };

	static Level ()
	{
		// Engine.Load rebuilds through Build both for the load command and for a level the game
		// asks for with Application.LoadLevel.
		Engine.buildScene = Build;
	}

	public static void Main ()
	{
		for (string line; (line = Console.ReadLine ()) != null; )
			Console.WriteLine (Do (line));
	}

	public static string Do (string line)
	{
		string[] word = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		switch (word [0]) {
		case "load":
			demo = word.Contains ("demo");
			seagull = word.Contains ("seagull");
			// Level N is build index N + 1: load 2 builds index 3 with current_Level 2, and one
			// frame then runs Awake and Start of the new behaviours.
			Engine.Load (int.Parse (word [1]) + 1);
			Engine.Frame ();
			break;
		// Runs round(seconds × 50) frames of 20 ms, so wait 0.1 is five frames.
		case "wait": Engine.Run (Number (word [1]));
			break;
		// Matched without case, so key escape gives KeyCode.Escape; the press counts only during
		// the next frame, hence the Frame call.
		case "key": Engine.Press (Enum.Parse<KeyCode> (word [1], true));
			Engine.Frame ();
			break;
		case "throttle": gm.throtle_Slider.GetComponent<Slider> ().value = Number (word [1]);
			break;
		case "click":
			if (!buttons.Contains (word [1])) return "no such button: " + word [1];
			// No frame follows, so anything the method schedules shows only after a wait.
			typeof (Game_Manager).GetMethod (word [1]).Invoke (gm, null);
			break;
		case "move": gm.player.transform.position = new Vector3 (Number (word [1]), Number (word [2]), Number (word [3]));
			break;
		case "set":
			string[] name = word [1].Split ('.');
			// Works on public static fields only, as SetValue gets no instance; the text is
			// converted to the field's type in the invariant culture.
			FieldInfo field = typeof (Game_Manager).Assembly.GetType (name [0]).GetField (name [1]);
			field.SetValue (null, Convert.ChangeType (word [2], field.FieldType, CultureInfo.InvariantCulture));
			break;
		case "pref":
			// Ints are stored as ints and anything else as a string, so pref AdStatus true stores
			// the text true.
			if (int.TryParse (word [2], out int value)) PlayerPrefs.SetInt (word [1], value); else PlayerPrefs.SetString (word [1], word [2]);
			break;
		default: return "unknown command: " + line;
		}
		return Shows ();
	}

	// What the screen shows: the active objects, the texts that are set and the time scale.
	static string Shows ()
	{
		if (gm == null) return "no level is open";
		string shows = "shown:" + string.Concat (screen.Where (o => o.activeInHierarchy).Select (o => " " + o.name));
		foreach (Text label in new [] { gm.current_level_text, gm.life_Health, gm.cashEarned, gm.lifeCash })
			if (label.text != null) shows += " | " + label.name + ": " + label.text;
		if (!gm.fuel_audio.mute) shows += " | fuel_audio on";
		return shows + " | time scale " + Time.timeScale.ToString (CultureInfo.InvariantCulture);
	}

	static float Number (string text)
	{
		return float.Parse (text, CultureInfo.InvariantCulture);
	}

	static GameObject Make (string name, bool shown)
	{
		GameObject o = new GameObject (name);
		o.SetActive (shown);
		screen.Add (o);
		return o;
	}

	static T Make<T> (string name) where T : Component, new ()
	{
		return new GameObject (name).AddComponent<T> ();
	}

	static void Build (int index)
	{
		// Cleared first, so after the menu index Shows answers no level is open.
		screen.Clear ();
		gm = null;
		if (index == 1) {
			Console.WriteLine ("the menu (scene 1) is not part of this project");
			return;
		}
		gm = Make<Game_Manager> ("Game_Manager");
		gm.current_Level = index - 1;
		gm.isDemo_level = demo;
		gm.isSegull_level = seagull;
		gm.gamePlay = Make ("gamePlay", true);
		gm.gamePlay.AddComponent<Animation> ();
		gm.joyStick = Make ("joyStick", true);
		gm.pauseDialogue = Make ("pauseDialogue", false);
		gm.completeDialogue = Make ("completeDialogue", false);
		gm.failedDialogue = Make ("failedDialogue", false);
		gm.loading = Make ("loading", false);
		gm.Alert = Make ("Alert", false);
		gm.alert_fuel = Make ("alert_fuel", false);
		gm.fuel_Counter_bg = Make ("fuel_Counter_bg", false);
		gm.fuel_end_text = Make ("fuel_end_text", false);
		gm.Wrong_Landing = Make ("Wrong_Landing", false);
		gm.segull = Make ("segull", false);
		gm.hand = Make ("hand", demo);
		gm.handle_anim = Make ("handle_anim", true);
		gm.handle_anim.AddComponent<Image> ();
		gm.scoreObj = Make ("scoreObj", false);
		gm.scoreObj.AddComponent<Text> ();
		gm.stars_on_Complete = Enumerable.Range (1, 3).Select (i => Make ("star" + i, false)).ToArray ();
		// fuel0 to fuel10 with only fuel10 shown, so the gauge starts full.
		gm.fuel = Enumerable.Range (0, 11).Select (i => Make ("fuel" + i, i == 10)).ToArray ();
		gm.Player_Collection = Enumerable.Range (0, 7).Select (i => Make<HeliController> ("aircraft" + i).gameObject).ToArray ();
		// All aircraft start disabled, with the first as the default player.
		foreach (GameObject aircraft in gm.Player_Collection) aircraft.GetComponent<HeliController> ().enabled = false;
		gm.player = gm.Player_Collection [0];
		gm.squareCheckPoint = new GameObject ("squareCheckPoint");
		// The checkpoint sits at z 500; the checkpoint test moves the player 80, 50 and 20 short
		// of it.
		gm.squareCheckPoint.transform.position = new Vector3 (0, 0, 500);
		gm.current_level_text = Make<Text> ("current_level_text");
		gm.life_Health = Make<Text> ("life_Health");
		gm.cashEarned = Make<Text> ("cashEarned");
		gm.lifeCash = Make<Text> ("lifeCash");
		gm.throtle_Slider = Make<Slider> ("throtle_Slider").gameObject;
		gm.main_Camera = Make<Camera> ("main_Camera");
		gm.main_Camera.gameObject.AddComponent<SmoothFollow> ();
		gm.Camera_Start_anim = Make<SmoothLookAt> ("Camera_Start_anim").gameObject;
		gm.Camera_Start_anim.AddComponent<SmoothFollow> ().enabled = false;
		gm.fuel_audio = Make<AudioSource> ("fuel_audio");
		Make<sliderMgr> ("SliderMgr");
		PlaySound sounds = Make<PlaySound> ("PlaySound");
		// Each public AudioSource field of PlaySound gets its own source named after the field, so
		// playing it prints sound: and that name, which the tests count.
		foreach (FieldInfo field in typeof (PlaySound).GetFields ())
			if (field.FieldType == typeof (AudioSource)) {
				AudioSource sound = sounds.gameObject.AddComponent<AudioSource> ();
				sound.name = field.Name;
				field.SetValue (sounds, sound);
			}
	}
}
