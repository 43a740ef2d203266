/*
 * Handles taps on a panel. A press over a named button scales it up and plays a sound if sound is
 * enabled, and the release restores its size. NEXT or ExitPanel plays the closing animation and
 * removes the panel.
 */
using UnityEngine;

public class PanelCloseEvent : MonoBehaviour {

	
	public Animator anim;
	public Camera thisCamera;
	
	Vector3 defaultScaleVal;
	GameObject currentObj;
	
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
		// Grows only x and y by 0.2, so a scale of (1,1,1) becomes (1.2,1.2,1). defaultScaleVal
		// keeps the original scale for ClickButton to restore.
		hit.transform.localScale = new Vector3(defaultScaleVal.x+.2f ,defaultScaleVal.y+.2f, defaultScaleVal.z);
		currentObj = hit.transform.gameObject;
	}
		
	public void ExitPanel()
	{
		anim.SetInteger("Index" , 1);		
		// The 0.25 s delay gives the Animator time to play the closing state before the object is
		// gone.
		Destroy(this.gameObject , .25f);
	}
	
	void CheckForButtonClick()
	{
		
		
		if (Input.GetMouseButtonUp (0))  ClickButton ();
		
		if(Input.GetMouseButtonDown(0))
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


				if(hit.transform.name == "NEXT" )
				{
					ClickButtonDown(hit.transform.gameObject);
					anim.SetInteger("Index" , 1);
					Destroy(this.gameObject , .25f);
				}
			}
		}
	}
	

}
