/*
 * Holds one public static flag, shared without any instance.
 */
using UnityEngine;

public class plane_activator : MonoBehaviour {

	public static bool is_missionTimeOver;
}
