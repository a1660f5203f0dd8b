/*
 * Checks level variants: the start camera hand-off, the checkpoint sound, the demo throttle hint
 * and the seagull view.
 */
using UnityEngine;
using Xunit;

public class LevelKindTests : Scene {

	[Fact]
	public void StartCameraFollowsThreeSecondsIn ()
	{
		Do ("load 2", "wait 2.9");
		Assert.True (gm.Camera_Start_anim.GetComponent<SmoothLookAt> ().enabled);
		Do ("wait 0.2");
		Assert.False (gm.Camera_Start_anim.GetComponent<SmoothLookAt> ().enabled);
		Assert.True (gm.Camera_Start_anim.GetComponent<SmoothFollow> ().enabled);
	}

	[Fact]
	public void CheckpointSoundsOnceWithinRange ()
	{
		// The checkpoint is at z 500: 80 away is silent, while 50 and then 20 away sound once in
		// total.
		Do ("load 2", "move 0 0 420", "wait 0.3");
		Assert.Equal (0, Printed ("sound: passThrough"));
		Do ("move 0 0 450", "wait 0.3", "move 0 0 480", "wait 0.3");
		Assert.Equal (1, Printed ("sound: passThrough"));
	}

	[Fact]
	public void DemoHintPlaysUntilTheThrottlePassesHalfway ()
	{
		// Level 1 is build index 2; 0.5 on the throttle does not yet end the hint.
		Do ("load 1 demo", "throttle 0.5", "wait 2");
		Assert.True (gm.gamePlay.GetComponent<Animation> ().IsPlaying ("throttle_slide"));
		Assert.True (gm.hand.activeInHierarchy);
		Do ("throttle 0.6", "wait 0.3");
		Assert.Equal (1, PlayerPrefs.GetInt ("Demo"));
		Assert.False (gm.hand.activeInHierarchy || gm.handle_anim.activeInHierarchy);
		Assert.False (gm.handle_anim.GetComponent<UnityEngine.UI.Image> ().enabled);
		// Each clip plays one second of game time, so the hint animation has stopped by now.
		Do ("wait 1.5");
		Assert.False (gm.gamePlay.GetComponent<Animation> ().IsPlaying ("throttle_slide"));
	}

	[Fact]
	public void SeagullViewThenHalfSpeedUntilComplete ()
	{
		Do ("load 2 seagull", "wait 2");
		Assert.False (gm.main_Camera.enabled || gm.main_Camera.GetComponent<SmoothFollow> ().enabled);
		Assert.True (gm.segull.activeInHierarchy);
		// The time scale drops to 0.5 between 4.4 and 4.5 s in and returns to 1 on completion.
		Do ("wait 2.4");
		Assert.Equal (1, Time.timeScale);
		Do ("wait 0.1");
		Assert.Equal (0.5f, Time.timeScale);
		Do ("set Game_Manager.isComplete true", "wait 0.1");
		Assert.Equal (1, Time.timeScale);
	}
}
