using UnityEngine;

public class MenuBgSoundHandler : MonoBehaviour {

	// Use this for initialization
	void Start () {
		DontDestroyOnLoad (gameObject);
	
	}

	/// <summary>
	/// Keeps the menu music across scene loads until a scene with a SeasManager loads.
	/// </summary>
	void OnLevelWasLoaded(int level){
		if (GameObject.FindObjectOfType<SeasManager> ()) {
			Destroy(gameObject);
		}
	}

	// Update is called once per frame
	void Update () {
	
	}
}
