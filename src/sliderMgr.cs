using UnityEngine;

public class sliderMgr : MonoBehaviour {

	// Loads the scene of that build index.
	public void enableSlider (int level)
	{
		Application.LoadLevel (level);
	}
}
