/*
 * Shows the hint objects in helpObjs one at a time in an endless loop, unless shoudnot is set.
 */
using UnityEngine;
using System.Collections;

public class HelpEnablerSeq : MonoBehaviour {
	public GameObject[] helpObjs;
	public bool shoudnot;
	int countHelp;


	// Use this for initialization
	void Start () {
		if (!shoudnot) {
			StartCoroutine(MatchObjHelp());
		}
	}
	
	/// <summary>
	/// Each pass hides all hints, waits 1 s, shows the next one for 3.5 s and starts again. The
	/// index wraps to 0 after the last hint.
	/// </summary>
	IEnumerator MatchObjHelp()
	{
		if(countHelp >= helpObjs.Length)
		{
			countHelp = 0;
		}
		for (int i = 0; i < helpObjs.Length; i++) {
			helpObjs [i].SetActive (false);
		}
		yield return new WaitForSeconds (1);
		helpObjs [countHelp].SetActive (true);
		countHelp++;
		yield return new WaitForSeconds (3.5f);
		StartCoroutine (MatchObjHelp ());

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
