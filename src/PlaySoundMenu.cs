using UnityEngine;

public class PlaySoundMenu : MonoBehaviour {

	
	public string nameofSound;
	// Use this for initialization
	void Start () {
	
	}
	
	/// <summary>
	/// Plays nameofSound from Resources only when the Sound setting is "ON".
	/// </summary>
	public void PlaySound(){
	if(PlayerPrefs.GetString("Sound")=="ON"){
		AudioSource.PlayClipAtPoint(Resources.Load (nameofSound) as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
		}	
	}
	// Update is called once per frame
	void Update () {
	
	}
}
