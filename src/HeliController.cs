using UnityEngine;

public class HeliController : MonoBehaviour {

	// Written by the flight
	public static bool islanded_Success;

	// Broadcast by Game_Manager when the fuel runs out: the aircraft stops and the level fails.
	void fuel_end_force ()
	{
		enabled = false;
		Game_Manager.isFailed = true;
	}
}
