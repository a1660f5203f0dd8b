/*
 * Holds the game's sound sources and plays each one on request. Awake makes the latest instance
 * reachable through the static instance field. The plane and fly loops pause together and restart
 * only when they are not already playing.
 */
using UnityEngine;

public class PlaySound : MonoBehaviour {

	public static PlaySound instance;

	public AudioSource plane;
	public AudioSource fly;
	public AudioSource followRoute;
	public AudioSource increaseSpeed;
	public AudioSource complete;
	public AudioSource failed;
	public AudioSource welldone;
	public AudioSource star;
	public AudioSource passThrough;
	public AudioSource button;

	void Awake ()
	{
		instance = this;
	}

	public void PlayFollowRouteSound () { followRoute.Play (); }

	public void PlayIncreaseSpeedSound () { increaseSpeed.Play (); }

	public void PlayCompleteSound () { complete.Play (); }

	public void PlayFailedSound () { failed.Play (); }

	public void PlayWelldoneSound () { welldone.Play (); }

	public void PlayStarSound () { star.Play (); }

	public void PlayPassThroughSound () { passThrough.Play (); }

	public void PlayButtonSound () { button.Play (); }

	// The plane and fly loops
	public void flySound_Pause ()
	{
		plane.Pause ();
		fly.Pause ();
	}

	public void PlaneSoundCheck ()
	{
		// Checked first, so repeated calls don't restart a loop that is already running.
		if (!plane.isPlaying) plane.Play ();
	}

	public void flySoundCheck ()
	{
		if (!fly.isPlaying) fly.Play ();
	}
}
