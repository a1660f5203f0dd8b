/*
 * Checks how the cash stored under health_Index changes when the game grants cash and then reloads
 * the level.
 */
using UnityEngine;
using Xunit;

public class CashTests : Scene {

	[Fact]
	public void BonusCashAddsTheFeeBackAndReloads ()
	{
		Do ("pref level_played 1", "pref health_Index 5000", "load 3");
		Assert.True (gm.Alert.activeInHierarchy);
		Game_Manager alerted = gm;
		Do ("click Bonus_health");
		Assert.Equal (15000, PlayerPrefs.GetInt ("health_Index"));
		Assert.True (gm.loading.activeInHierarchy);
		// 5000 plus the 10000 bonus gives 15000, and the reloaded level shows 5000 after its 10000
		// fee.
		Assert.Contains ("life_Health: CASH: 5000", Do ("wait 0.1"));
		Assert.NotSame (alerted, gm);
		Assert.False (gm.Alert.activeInHierarchy);
	}

	[Fact]
	public void InAppBundlesSetTheCashAndReload ()
	{
		Do ("pref health_Index 5000", "load 2", "set Store_Manager.healthBundle1_amount 50000", "set Store_Manager.healthBundle2_amount 70000");
		// Called directly because the in-app grants are not among the click buttons; 50000
		// replaces the 5000, and the reload then charges 10000, leaving 40000.
		gm.inap_player_Health_granted ();
		Assert.Equal (50000, PlayerPrefs.GetInt ("health_Index"));
		Assert.True (gm.loading.activeInHierarchy);
		Assert.Contains ("CASH: 40000", Do ("wait 0.1"));
		gm.inap_player_Health_granted2 ();
		Assert.Equal (70000, PlayerPrefs.GetInt ("health_Index"));
		Assert.Contains ("CASH: 70000", Do ("wait 0.1"));
	}
}
