/*
 * Checks the fuel gauge: it burns only once the landing flag is set and the throttle has moved,
 * and an empty tank or a bonus ends the countdown.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class FuelTests : Scene {

	[Fact]
	public void NoBurnBeforeTheThrottleMovesAndTheLanding ()
	{
		// Throttle alone: after 11 s the gauge still shows fuel10.
		Do ("load 2", "throttle 0.6", "wait 11");
		Assert.Equal (new [] { gm.fuel [10] }, gm.fuel.Where (o => o.activeInHierarchy));
		// Landing flag set but no throttle for 11 s, then 10 s with the throttle: the gauge drops
		// one step to fuel9.
		Do ("load 2", "set HeliController.islanded_Success true", "wait 11", "throttle 0.6", "wait 10");
		Assert.Equal (new [] { gm.fuel [9] }, gm.fuel.Where (o => o.activeInHierarchy));
	}

	[Fact]
	public void FuelBurnsToTheEndAndTheLevelFails ()
	{
		ToFuelAlert ();
		Do ("click close_fuel_bonus");
		Assert.True (gm.fuel_Counter_bg.activeInHierarchy);
		Do ("wait 2");
		Assert.False (gm.fuel_Counter_bg.activeInHierarchy);
		Do ("wait 5");
		Assert.Equal (new [] { gm.fuel [1] }, gm.fuel.Where (o => o.activeInHierarchy));
		Assert.False (gm.alert_fuel.activeInHierarchy);
		Do ("wait 5");
		Assert.False (gm.failedDialogue.activeInHierarchy);
		// At the end the aircraft stops and the level fails by fuel, not by a wrong landing.
		Do ("wait 5.1");
		Assert.False (gm.player.GetComponent<HeliController> ().enabled);
		Assert.True (gm.fuel_end_text.activeInHierarchy && gm.failedDialogue.activeInHierarchy);
		Assert.False (gm.Wrong_Landing.activeInHierarchy);
		Assert.Equal (1, Printed ("sound: failed"));
	}

	[Fact]
	public void BonusFuelRefillsTheTank ()
	{
		ToFuelAlert ();
		Do ("click Bonus_fuel");
		Assert.False (gm.alert_fuel.activeInHierarchy);
		Assert.True (gm.fuel_audio.mute);
		Do ("wait 5");
		Assert.Equal (new [] { gm.fuel [10] }, gm.fuel.Where (o => o.activeInHierarchy));
	}
}
