using UnityEngine;

/// <summary>
/// The play scene's pause. The back key stops time and opens the pause page, unless the level is
/// won or the page is already open.
/// </summary>
public class Timer : MonoBehaviour {

	bool isWon;

	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape) && !isWon && GameObject.Find ("PausePage(Clone)") == null) {
			Time.timeScale = 0;
			Instantiate (Resources.Load ("PausePage"));
		}
	}

	/// <summary>
	/// PausePage never closes itself, so the open page is removed here.
	/// </summary>
	public void Resume () {
		Time.timeScale = 1;
		if (GameObject.Find ("PausePage(Clone)")) {
			Destroy (GameObject.Find ("PausePage(Clone)"));
		}
	}

	public void Win () {
		isWon = true;
	}
}
