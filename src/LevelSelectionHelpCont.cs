/*
 * Shows the gold bar help page once, on the first visit to level selection. It also offers
 * coroutines that show other help pages after a 0.25 s delay.
 */
using UnityEngine;
using System.Collections;

public class LevelSelectionHelpCont : MonoBehaviour {

	// Use this for initialization
	void Start () {

		// A missing key reads as 0, so the first visit stores 1 and later visits skip the help.
		if(PlayerPrefs.GetInt("LevelSelectionHelp") <= 0){
			//show
			PlayerPrefs.SetInt("LevelSelectionHelp",1);
			StartCoroutine(ShowHelp());
		}
	
	}
	
	
	IEnumerator ShowHelp(){
		yield return new WaitForSeconds(0.25f);
		Instantiate(Resources.Load("GoldBarHelpPage"));
	}
	
	public IEnumerator ShowHeartHelpPage(){
		yield return new WaitForSeconds(0.25f);
		Instantiate(Resources.Load("HeartHelpPage"));	
	}


	public IEnumerator OtherHelp(){
		yield return new WaitForSeconds(0.25f);
		
	}

	// Update is called once per frame
	void Update () {
	
	}
}
