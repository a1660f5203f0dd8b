/*
 * Checks pausing: how escape and the buttons freeze and restore time, which screens ignore escape,
 * and which ads a pause shows.
 */
using UnityEngine;
using Xunit;

public class PauseTests : Scene {

	[Fact]
	public void EscapePausesWithTimersFrozenAndResumes ()
	{
		// At time scale 0 game time stands still, so the increaseSpeed sound, due about 0.5 s in,
		// waits for the resume.
		Do ("load 2", "key escape", "wait 2");
		Assert.Equal (0, Time.timeScale);
		Assert.True (gm.pauseDialogue.activeInHierarchy);
		Assert.False (gm.gamePlay.activeInHierarchy || gm.joyStick.activeInHierarchy);
		Assert.Equal (0, Printed ("sound: increaseSpeed"));
		Do ("key escape");
		Assert.Equal (1, Time.timeScale);
		Assert.False (gm.pauseDialogue.activeInHierarchy);
		Assert.True (gm.gamePlay.activeInHierarchy && gm.joyStick.activeInHierarchy);
		Do ("wait 0.5");
		Assert.Equal (1, Printed ("sound: increaseSpeed"));
	}

	[Fact]
	public void EscapeIsIgnoredOnTheEndAndAlertScreens ()
	{
		foreach (string screen in new [] { "set Game_Manager.isComplete true", "set Game_Manager.isFailed true", "pref health_Index 5000" }) {
			// Prefs outlast loads, so each screen starts from empty ones.
			PlayerPrefs.DeleteAll ();
			Do (screen, "load 2");
			Do (screen, "wait 0.1", "key escape");
			Assert.False (gm.pauseDialogue.activeInHierarchy);
			Assert.Equal (1, Time.timeScale);
		}
	}

	[Fact]
	public void EscapeOnTheLowFuelAlertShowsTheCounter ()
	{
		ToFuelAlert ();
		// On the low-fuel alert, escape closes the alert and opens the counter instead of pausing.
		Do ("key escape");
		Assert.False (gm.alert_fuel.activeInHierarchy || gm.pauseDialogue.activeInHierarchy);
		Assert.True (gm.fuel_Counter_bg.activeInHierarchy);
		Do ("key escape");
		Assert.False (gm.pauseDialogue.activeInHierarchy);
		// Once the counter has gone, about 2 s later, escape pauses again.
		Do ("wait 2", "key escape");
		Assert.False (gm.fuel_Counter_bg.activeInHierarchy);
		Assert.True (gm.pauseDialogue.activeInHierarchy);
	}

	[Fact]
	public void PauseAndResumeButtons ()
	{
		Do ("load 2", "click onPauseClick");
		Assert.Equal (0, Time.timeScale);
		Assert.True (gm.pauseDialogue.activeInHierarchy);
		Assert.False (gm.gamePlay.activeInHierarchy || gm.joyStick.activeInHierarchy);
		Assert.Equal (1, Printed ("ad: level paused"));
		Assert.Equal (1, Printed ("ad: banner shown"));
		Do ("click onResumeClick");
		Assert.Equal (1, Time.timeScale);
		Assert.False (gm.pauseDialogue.activeInHierarchy);
		Assert.True (gm.gamePlay.activeInHierarchy && gm.joyStick.activeInHierarchy);
		Assert.Equal (1, Printed ("ad: banner hidden"));
	}

	[Fact]
	public void AdsOnPauseOnlyWhereAdStatusIsTrue ()
	{
		// With AdStatus unset, a pause shows no ad.
		Do ("load 2", "key escape");
		Assert.Equal (0, Printed ("ad: interstitial (unity 1)") + Printed ("ad: banner shown"));
		// Stored as the text true, since pref keeps anything that is not an integer as a string.
		Do ("pref AdStatus true", "load 2", "key escape");
		Assert.Equal (1, Printed ("ad: interstitial (unity 1)"));
		Assert.Equal (1, Printed ("ad: banner shown"));
	}
}
