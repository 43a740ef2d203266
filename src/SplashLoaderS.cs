using UnityEngine;
using System.Collections;

public class SplashLoaderS : MonoBehaviour {

	public GUITexture bg;

	void Awake () {
	
	}

	// Use this for initialization
	void Start () {

		// Sized to the full screen at startup.
		bg.pixelInset = new Rect(0, 0, Screen.width, Screen.height);
		StartCoroutine (LoadMenu ());

	}

	IEnumerator LoadMenu(){

		// The splash shows for two seconds before the menu scene loads.
		yield return new WaitForSeconds (2);

		Application.LoadLevel ("Menu");
	
	}

	
	// Update is called once per frame
	void Update () {
		
		
	}
}
