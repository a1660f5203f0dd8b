/*
 * Checks a level's start: the entry fee, the start sounds, the low-cash alert and the store's
 * aircraft.
 */
using UnityEngine;
using Xunit;

public class LevelStartTests : Scene {

	[Fact]
	public void FirstEntryChargesTheFeeAndStartsPlay ()
	{
		// From 100000 to 90000: a 10000 entry fee.
		Assert.Contains ("life_Health: CASH: 90000", Do ("load 2"));
		Assert.Equal (90000, PlayerPrefs.GetInt ("health_Index"));
		Assert.Equal (1, PlayerPrefs.GetInt ("level_played"));
		Do ("wait 0.4");
		// The increaseSpeed sound comes between 0.4 and 0.6 s in, and followRoute by 1.1 s.
		Assert.Equal (0, Printed ("sound: increaseSpeed"));
		Do ("wait 0.2");
		Assert.True (gm.gamePlay.activeInHierarchy && gm.joyStick.activeInHierarchy);
		Assert.True (gm.gamePlay.GetComponent<Animation> ().IsPlaying ("game_play"));
		Assert.Equal (1, Printed ("sound: increaseSpeed"));
		Do ("wait 0.5");
		Assert.Equal (1, Printed ("sound: followRoute"));
		// entered again, the fee is not charged
		Assert.Contains ("CASH: 90000", Do ("load 2"));
	}

	[Fact]
	public void ShortCashOpensTheAlert ()
	{
		Do ("pref health_Index 5000", "load 2", "wait 1");
		Assert.True (gm.Alert.activeInHierarchy);
		Assert.False (gm.gamePlay.activeInHierarchy || gm.joyStick.activeInHierarchy);
		Assert.Equal (0, Printed ("sound: increaseSpeed"));
		// With 5000 the alert opens and nothing is charged.
		Assert.Equal (5000, PlayerPrefs.GetInt ("health_Index"));
	}

	[Fact]
	public void TheStoresAircraftBecomesThePlayer ()
	{
		Do ("set Store_Manager.plane_number 3", "load 2");
		Assert.Same (gm.Player_Collection [3], gm.player);
		Assert.True (gm.player.GetComponent<HeliController> ().enabled);
		Do ("set Store_Manager.plane_number 5", "load 2");
		Assert.Same (gm.Player_Collection [5], gm.player);
		// Aircraft 5 becomes the player but stays disabled, unlike aircraft 3.
		Assert.False (gm.player.GetComponent<HeliController> ().enabled);
	}
}
