/*
 * Shows a gold bar help page that waits for a tap on "NEXT" seen through thisCamera. It then
 * starts the heart help page from LevelSelectionHelpCont, sets the Animator's Index to 1, plays a
 * sound when sound is on and destroys itself 0.58 seconds later.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GoldBarHelpPage : MonoBehaviour
{
	
	public Camera thisCamera;
    private Timer thePauseTimer;
    public Animator anim;
	
	
	// Use this for initialization
	void Start ()
	{
		thePauseTimer = FindObjectOfType<Timer> ();
	}
	
	// Update is called once per frame
	void Update ()
	{
		CheckForButtonClick ();
	}
	
	void CheckForButtonClick() {
		if(Input.GetMouseButtonDown(0)) {
			
			RaycastHit hit;
			Ray ray = thisCamera.ScreenPointToRay(Input.mousePosition);			
			LayerMask mask = 7;
			mask = ~mask;
			
			
			if (Physics.Raycast(ray, out hit, 1000f)) {
				
				if (hit.transform.name == "Resume" || hit.transform.name == "Close" || hit.transform.name == "Back-To-Game") {
					
					Debug.Log(hit.transform.name);
				}
				
				if(hit.transform.name == "NEXT") {
					LevelSelectionHelpCont causeAnim = FindObjectOfType<LevelSelectionHelpCont>();
					// The coroutine belongs to this component, so Unity stops it when this object
					// is destroyed 0.58 seconds later.
					StartCoroutine(causeAnim.ShowHeartHelpPage());
					anim.SetInteger("Index",1);
					DestroyObject (this.gameObject,0.58f);
					if (PlayerPrefs.GetString ("Sound") == "ON") {		
						AudioSource.PlayClipAtPoint (Resources.Load ("popup1") as AudioClip, GameObject.FindWithTag ("MainCamera").transform.position);			
					}
				}
			}
		}
	}
	
	IEnumerator LoadScene(string nameOfScene) {
		yield return new WaitForSeconds(1f);
		// Loads the named scene after a one second wait.
		Application.LoadLevel(nameOfScene);
	}
}
