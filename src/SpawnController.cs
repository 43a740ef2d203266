using UnityEngine;

/// <summary>
/// Refills cleared spaces. Power-ups enable it after they remove jewels; it puts a copy of a random
/// jewel prefab on every cell that has none, then disables itself.
/// </summary>
public class SpawnController : MonoBehaviour {

	public GameObject[] jewels;

	void Update () {
		JewelObj[] onBoard = FindObjectsOfType<JewelObj> ();
		foreach (CellObj cellObj in FindObjectsOfType<CellObj> ()) {
			bool isFilled = false;
			foreach (JewelObj jewelObj in onBoard) {
				if ((Vector2)jewelObj.transform.position == (Vector2)cellObj.transform.position) {
					isFilled = true;
				}
			}
			if (!isFilled) {
				GameObject jewel = Instantiate (jewels [Random.Range (0, jewels.Length)]);
				jewel.transform.position = cellObj.transform.position;
			}
		}
		enabled = false;
	}
}
