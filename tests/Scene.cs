using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// The game keeps static state, as Unity does: one test at a time, each a fresh game.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public abstract class Scene {

	private StringWriter printed = new StringWriter ();

	protected Scene ()
	{
		PlayerPrefs.DeleteAll ();
		Game_Manager.index = 100000;
		Game_Manager.score = 0;
		Store_Manager.plane_number = 0;
		HeliController.islanded_Success = false;
		collisionDetect.isWaterDetected = false;
		collisionDetect.environment_collision = false;
		Console.SetOut (printed);
	}

	protected static Game_Manager gm { get { return Level.gm; } }

	// Runs the example's commands and returns the last screen line.
	protected static string Do (params string[] lines)
	{
		string shows = null;
		foreach (string line in lines) shows = Level.Do (line);
		return shows;
	}

	// 10 ticks of 5 s: the gauge steps down to fuel2, then the low-fuel alert opens.
	protected static void ToFuelAlert ()
	{
		Do ("load 2", "throttle 0.6", "set HeliController.islanded_Success true", "wait 49");
		Assert.Equal (new [] { gm.fuel [2] }, gm.fuel.Where (o => o.activeInHierarchy));
		Do ("wait 1");
		Assert.True (gm.alert_fuel.activeInHierarchy);
		Assert.False (gm.fuel_audio.mute);
	}

	protected int Printed (string line)
	{
		return Regex.Matches (printed.ToString (), "^" + Regex.Escape (line) + "\r?$", RegexOptions.Multiline).Count;
	}
}
