using UnityEngine;

public class CameraScroller : MonoBehaviour {

	public TextMesh goldBarText;
	public TextMesh heartText;

	/// <summary>
	/// Shows the saved gold bars and lives; a missing key shows 0.
	/// </summary>
	public void UpdateText () {
		goldBarText.text = PlayerPrefs.GetInt ("GoldBar") + "";
		heartText.text = PlayerPrefs.GetInt ("HeartBar") + "";
	}
}
