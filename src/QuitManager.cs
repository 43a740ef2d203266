/*
 * Runs the quit confirmation by raycasting each tap with a layer mask. Yes plays the popup sound
 * if sound is enabled and quits the application. No, like ExitPanel, sets the Animator to the
 * closing state and removes the object after 0.25 s.
 */
using UnityEngine;

public class QuitManager : MonoBehaviour {
	
	public Animator anim;
	public Camera thisCamera;
	
	// Use this for initialization
	void Start () {
	
		 Invoke("ShowAds",2.45f);
	}
	
	void ShowAds()
	{
	}
	
	
	// Update is called once per frame
	void Update () {
		CheckForButtonClick();
	}
	
	
	void CheckForButtonClick()
	{
		
		
		if(Input.GetMouseButtonDown(0))
		{
			RaycastHit hit;
			Ray ray = thisCamera.ScreenPointToRay (Input.mousePosition);
			LayerMask mask = 7;
			mask = ~mask;
			// Only hits on layers left in the inverted mask reach the name checks below.
			if(Physics.Raycast(ray , out hit, 1000 , mask))
			{
				if(hit.transform.name == "Resume" || hit.transform.name == "Close" || hit.transform.name == "Back-To-Game" )
				{
					Debug.Log(hit.transform.name);
				}


				if(hit.transform.name == "Yes" )
				{
					if(PlayerPrefs.GetString("Sound")=="ON"){
					AudioSource.PlayClipAtPoint(Resources.Load ("popup1") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
					}
					// Application.Quit has no effect in the editor, so there Yes only plays the
					// sound.
					Application.Quit();
				}
				
				if(hit.transform.name == "No" )
				{

					anim.SetInteger("Index" , 1);
						if(PlayerPrefs.GetString("Sound")=="ON"){
					AudioSource.PlayClipAtPoint(Resources.Load ("popup1") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
					}
					Destroy(this.gameObject , .25f);
				}
			}
		}
	}
	
	public void ExitPanel()
	{
		anim.SetInteger("Index" , 1);
		if(PlayerPrefs.GetString("Sound")=="ON"){
		AudioSource.PlayClipAtPoint(Resources.Load ("popup1") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
		}
		Destroy(this.gameObject , .25f);
	}
	
	
}
