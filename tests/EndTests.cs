/*
 * Checks the end of a level: completion with its stars, cash and unlocks, failure by a water
 * crash, and the buttons that leave or restart the level.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class EndTests : Scene {

	[Fact]
	public void CompleteByTheCountOfCollectedObjects ()
	{
		// With four objects the level pays 10000, so p_Cash goes from 5000 to 15000; health_Index
		// goes from 90000 after the fee to 102000, matching lifeCash 12000.
		Do ("pref p_Cash 5000", "load 2", "wait 1", "set Game_Manager.sprite_obj_count 4", "set Game_Manager.isComplete true", "wait 1");
		Assert.Equal ("10000", gm.cashEarned.text);
		Assert.Equal ("12000", gm.lifeCash.text);
		Assert.All (gm.stars_on_Complete, star => Assert.True (star.activeInHierarchy));
		Assert.Equal (3, Printed ("sound: star"));
		Assert.Equal (1, Printed ("sound: welldone"));
		Assert.Equal (102000, PlayerPrefs.GetInt ("health_Index"));
		Assert.Equal (15000, PlayerPrefs.GetInt ("p_Cash"));
		Assert.Equal (2, PlayerPrefs.GetInt ("level_Unlocked"));
		Assert.True (gm.completeDialogue.activeInHierarchy);
		Assert.False (gm.gamePlay.activeInHierarchy || gm.joyStick.activeInHierarchy);
		// Same level again with two objects: two stars, no lifeCash and unchanged cash.
		Do ("load 2", "set Game_Manager.sprite_obj_count 2", "set Game_Manager.isComplete true", "wait 1");
		Assert.Equal (2, gm.stars_on_Complete.Count (star => star.activeInHierarchy));
		Assert.Equal ("0", gm.lifeCash.text);
		Assert.Equal (102000, PlayerPrefs.GetInt ("health_Index"));
	}

	[Fact]
	public void WaterCrashFailsOnce ()
	{
		Do ("load 2", "wait 1", "set collisionDetect.isWaterDetected true", "set Game_Manager.isFailed true", "wait 1");
		Assert.True (gm.Wrong_Landing.activeInHierarchy && gm.failedDialogue.activeInHierarchy);
		Assert.False (gm.fuel_end_text.activeInHierarchy || gm.gamePlay.activeInHierarchy);
		// Five more seconds of frames must not repeat the failure's sound or ads.
		Do ("wait 5");
		Assert.Equal (1, Printed ("sound: failed"));
		Assert.Equal (1, Printed ("ad: banner shown"));
		Assert.Equal (1, Printed ("ad: level failed"));
	}

	[Fact]
	public void NavigationLoadsTheMenuOrTheLevel ()
	{
		foreach (string button in new [] { "Continue", "onMenuClick", "onNextClick" }) {
			Do ("load 2", "click " + button);
			Assert.True (gm.loading.activeInHierarchy);
			// Each of the three buttons ends at build index 1, the menu, which the host does not
			// build.
			Assert.Equal ("no level is open", Do ("wait 0.1"));
			Assert.Equal (1, Application.loadedLevel);
		}
		// Paused by escape first, so the restart must bring the time scale back to 1.
		Do ("load 2", "key escape");
		Game_Manager before = gm;
		Do ("click onRestartClick");
		Assert.True (gm.loading.activeInHierarchy);
		Do ("wait 0.1");
		Assert.NotSame (before, gm);
		Assert.Equal (3, Application.loadedLevel);
		Assert.Equal (1, Time.timeScale);
	}
}
