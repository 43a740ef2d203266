/*
 * Shows one effect object by index and switches all effects off one second later.
 */
using UnityEngine;
using System.Collections;

public class MatchColorLoader : MonoBehaviour {


	public GameObject[] effects;
	// Use this for initialization
	void Start () {
	
	}
	

	/// <summary>
	/// The index must be valid for effects. A second call within the second does not extend the
	/// first: the earlier timer still clears every effect, including the newer one.
	/// </summary>
	public void LoadEffect(int no){
		effects [no].gameObject.SetActive (true);
		DeactiveinSecond (effects [no]);
	}

	public void DeactiveinSecond(GameObject gameObj){
		StartCoroutine (SetToFalse (gameObj));
	}


	IEnumerator SetToFalse(GameObject gameObj){
		yield return new WaitForSeconds (1f);
		for (int i = 0; i < effects.Length; i++) {
			effects [i].SetActive (false);
		}
		gameObj.SetActive (false);
	}


	// Update is called once per frame
	void Update () {
	
	}
}
