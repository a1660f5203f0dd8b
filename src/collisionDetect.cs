using UnityEngine;

public class collisionDetect : MonoBehaviour {

	// Written on a crash
	public static bool isWaterDetected;
	public static bool environment_collision;
}
