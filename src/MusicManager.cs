/*
 * Drives the settings panel's music, sound and help toggles, each stored in PlayerPrefs as "ON" or
 * "OFF". On Awake the three buttons are moved to the on or off position to match the saved values,
 * and the music object is destroyed if music is off. On each left click a ray is cast from
 * thisCamera. A hit on a toggle flips its preference and moves that toggle's child Button, and a
 * hit on a closing button removes the gold bar panel.
 */
using UnityEngine;

public class MusicManager : MonoBehaviour {
	public GameObject soundButton;
	public GameObject musicButton;
	public GameObject helpButton;
	public Camera thisCamera;
	
	void Awake(){
	CheckSoundAndMusic();
	}
	
	void CheckSoundAndMusic(){
		CheckSound();
		CheckHelp();
		CheckMusic();
	}
	
	void CheckSound(){
		// Sound counts as on unless it is stored as exactly "OFF", so a missing key shows it on.
		// Music and Help need exactly "ON", so a missing key shows them off.
		if(PlayerPrefs.GetString("Sound")=="OFF"){
			// For all three toggles, an x of -0.51 marks off and 0.49 marks on.
			soundButton.transform.localPosition = new Vector3(-.51f,-0.018f,0f);
		}else{
			soundButton.transform.localPosition = new Vector3(0.49f,-0.018f,0f);
		}
	}
	
	void CheckHelp(){
		if(PlayerPrefs.GetString("Help")=="ON"){
			helpButton.transform.localPosition = new Vector3(0.49f,-0.018f,0f);
		}else{
			helpButton.transform.localPosition = new Vector3(-.51f,-0.018f,0f);
		}
	}
	
	void CheckMusic(){
		if(PlayerPrefs.GetString("Music")=="ON"){
			musicButton.transform.localPosition = new Vector3(0.49f,-0.018f,0f);
		}else{
			DestroyMusic();
			musicButton.transform.localPosition = new Vector3(-.51f,-0.018f,0f);
		}
	}
	
	void LoadBgSound(){
		// Reuses the instance carrying Unity's "(Clone)" suffix if one is present, so turning
		// music on again does not add a second copy.
		if(GameObject.Find ("MenuBgSound(Clone)")){
			GameObject bgSound = GameObject.Find ("MenuBgSound(Clone)");
			bgSound.transform.position = Camera.main.transform.position;
		}else{
			GameObject bg = Instantiate(Resources.Load("MenuBgSound")) as GameObject;
			bg.transform.position = Camera.main.transform.position;
		}
	}
	
	void DestroyMusic(){
		if(GameObject.Find ("MenuBgSound(Clone)")){
			Destroy(GameObject.Find ("MenuBgSound(Clone)").gameObject);
		}
	}
	
	void Update () {
		CheckForButtonClick();
	}
	
	void SwitchMusic(GameObject hitObj){
		if(PlayerPrefs.GetString("Music")=="ON"){
			PlayerPrefs.SetString("Music","OFF");
			DestroyMusic();
			hitObj.transform.FindChild("Button").transform.localPosition = new Vector3(-.51f,-0.018f,0f);
		}else{
			LoadBgSound();
			hitObj.transform.FindChild("Button").transform.localPosition = new Vector3(0.49f,-0.018f,0f);
			PlayerPrefs.SetString("Music","ON");
		}
	}
	
	void SwitchSound(GameObject hitObj){
		if(PlayerPrefs.GetString("Sound")!="OFF"){
			PlayerPrefs.SetString("Sound","OFF");
			hitObj.transform.FindChild("Button").transform.localPosition = new Vector3(-.51f,-0.018f,0f);
		}else{
			hitObj.transform.FindChild("Button").transform.localPosition = new Vector3(0.49f,-0.018f,0f);
			PlayerPrefs.SetString("Sound","ON");
		}
	}
	
	
	void SwitchHelp(GameObject hitObj){
		if(PlayerPrefs.GetString("Help")=="ON"){
			PlayerPrefs.SetString("Help","OFF");
			hitObj.transform.FindChild("Button").transform.localPosition = new Vector3(-.51f,-0.018f,0f);
		}else{
			hitObj.transform.FindChild("Button").transform.localPosition = new Vector3(0.49f,-0.018f,0f);
			PlayerPrefs.SetString("Help","ON");
		}
	}
	
	void CheckForButtonClick(){
		if(Input.GetMouseButtonDown(0)){
			RaycastHit hit;
			// The ray reaches at most 1000 units. Each toggle is matched by the name of the hit
			// object, which is passed on so its child Button can be moved.
			Ray ray = thisCamera.ScreenPointToRay (Input.mousePosition);
			LayerMask layer = 7;
			layer = ~layer;
			
			if (Physics.Raycast(ray, out hit, 1000)){
			// Any of these closing buttons removes a spawned gold bar panel if one exists.
			if(hit.transform.name=="NEXT" || hit.transform.name=="Close" || hit.transform.name=="Back-To-Game"){
				Debug.Log(hit.transform.name);
				if( GameObject.Find ("GoldBarPanel(Clone)")){
						Destroy(GameObject.Find ("GoldBarPanel(Clone)").gameObject);
					}
				}

			if(hit.transform.name=="ONMusic"){
					SwitchMusic(hit.transform.gameObject);
				}

			if(hit.transform.name=="ONSound"){
					SwitchSound(hit.transform.gameObject);
				}

			if(hit.transform.name=="ONHelp"){
					SwitchHelp(hit.transform.gameObject);
				}
			}


		}
	}

}
