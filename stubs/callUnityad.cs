// A stand-in for the game's interstitial ad service, not rebuilt: it prints the interstitial shown.
using System;

public class callUnityad {

	public static callUnityad instance = new callUnityad ();

	public void callMediation (int id) { Console.WriteLine ("ad: interstitial (mediation " + id + ")"); }

	public void callUnity (int id) { Console.WriteLine ("ad: interstitial (unity " + id + ")"); }
}
