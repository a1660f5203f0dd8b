// A stand-in for the game's ad service, not rebuilt: it prints what the ad service would show, takes each
// rewarded video as watched and hands its reward to the game.
using System;

public class AdsManager {

	public static AdsManager Instance = new AdsManager ();

	public void showBanner () { Console.WriteLine ("ad: banner shown"); }

	public void hideBanner () { Console.WriteLine ("ad: banner hidden"); }

	public void Levelcomplete () { Console.WriteLine ("ad: level complete"); }

	public void levelfailed () { Console.WriteLine ("ad: level failed"); }

	public void Levelpaused () { Console.WriteLine ("ad: level paused"); }

	public void showRewardedUnity () {
		Console.WriteLine ("ad: rewarded video watched");
		if (Game_Manager.ad_bonus_health) {
			Game_Manager.instance.bonus_health_granted ();
		} else {
			Game_Manager.instance.bonus_fuel_granted (11);
		}
	}
}
