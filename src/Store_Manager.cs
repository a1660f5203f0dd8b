using UnityEngine;

public class Store_Manager : MonoBehaviour {

	// The aircraft picked in the store, 0 unless set
	public static int plane_number;

	// The cash that each in-app bundle gives
	public static int healthBundle1_amount;
	public static int healthBundle2_amount;
}
