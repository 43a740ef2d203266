/*
 * Handles a rating prompt by raycasting taps each frame. Pressing a named button scales it up and
 * plays a sound if sound is enabled, and the release restores it. Yes or Feedback opens the store
 * page after a short pause, and No plays the closing animation and removes the panel.
 */
using UnityEngine;

public class RatePage : MonoBehaviour {

	
	public Animator anim;
	
	Vector3 defaultScaleVal;
	GameObject currentObj;
	
	public Camera thisCamera;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		CheckForButtonClick();
	}
	
	void ClickButton()
	{
		if(currentObj)
		{
			currentObj.transform.localScale = defaultScaleVal;
			currentObj = null;
		}
	}
	
	void ClickButtonDown(GameObject hit)
	{
		if(PlayerPrefs.GetString("Sound")=="ON"){
		AudioSource.PlayClipAtPoint(Resources.Load ("popup1") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
		}
		defaultScaleVal = hit.transform.localScale;
		hit.transform.localScale = new Vector3(defaultScaleVal.x+.2f ,defaultScaleVal.y+.2f, defaultScaleVal.z);
		currentObj = hit.transform.gameObject;
	}
	
	void CheckForButtonClick()
	{
		
		
		// Release is checked before press, so a button pressed in an earlier frame is restored
		// before any new press in this frame.
		if (Input.GetMouseButtonUp (0)) ClickButton ();
		
		if (Input.GetMouseButtonDown(0))
		{
			RaycastHit hit;
			Ray ray = thisCamera.ScreenPointToRay (Input.mousePosition);
			if(Physics.Raycast(ray , out hit, 1000))
			{
				if(hit.transform.name == "Resume" || hit.transform.name == "Close" || hit.transform.name == "Back-To-Game" )
				{
					ClickButtonDown(hit.transform.gameObject);
					Debug.Log(hit.transform.name);
				}


				if(hit.transform.name == "Yes" || hit.transform.name == "Feedback")
				{
					ClickButtonDown(hit.transform.gameObject);
					// The 0.25 s Invoke lets the press sound and the scale change show before the
					// app leaves for the store.
					Invoke("OpenRatePage",.25f);
				}
				if(hit.transform.name == "No" )
				{
					ClickButtonDown(hit.transform.gameObject);
					anim.SetInteger("Index" , 1);
					Destroy(this.gameObject , .25f);
				}
			}
		}
	}
	void OpenRatePage()
	{
		Application.OpenURL("market://details?id=com.example.puzzle");
		}
}
