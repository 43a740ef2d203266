/*
 * Runs a booster shop panel. Each frame it polls the left mouse button, raycasts from thisCamera
 * and picks a button by its name, enlarging that button while it is held. Buy-NoW spends gold bars
 * for one booster of this type. Counts persist in PlayerPrefs, and any open counters are refreshed
 * after a purchase.
 */
using UnityEngine;

public class BoosterStore : MonoBehaviour {

	public string type;

	public GameObject animatedObj;
	public int  goldBarToDeduct;
	public Camera thisCamera;
	/// <summary>
	/// Scale of the pressed button before enlarging, restored by ClickButton on release.
	/// </summary>
	Vector3 defaultScaleVal;
	GameObject currentObj;
	void Start () {
	
	}

	public void BuyNow(){

		// For example, 30 bars with goldBarToDeduct 10 leave 20 and add one to NoOf<type>Booster.
		// With fewer bars nothing happens.
		if (PlayerPrefs.GetInt ("GoldBar") >= goldBarToDeduct) {
			PlayerPrefs.SetInt("GoldBar", (PlayerPrefs.GetInt("GoldBar")- goldBarToDeduct));
			PlayerPrefs.SetInt("NoOf"+type+"Booster", (PlayerPrefs.GetInt("NoOf"+type+"Booster")+ 1));
			GameObject animBar = Instantiate(animatedObj) as GameObject;
			animBar.transform.parent = animatedObj.transform.parent;
			animBar.SetActive(true);

			if(FindObjectOfType<CameraScroller>()){
				
				FindObjectOfType<CameraScroller>().UpdateText();
			}
			
			if(FindObjectOfType<GoldbarPanel>()){
				
				FindObjectOfType<GoldbarPanel>().UpdateText();
			}
			
			Destroy(animBar , 2.5f);
		}
	}

	
	// Update is called once per frame
	void Update () {
	
		CheckForButtonClick ();
	}

	void ClickButton(){
		if (currentObj) {
			
			currentObj.transform.localScale = defaultScaleVal;
			currentObj = null;
		}
	}
	
	void ClickButtonDown(GameObject hit){
		
		if (PlayerPrefs.GetString ("Sound") == "ON") {
			
			AudioSource.PlayClipAtPoint (Resources.Load ("popup1") as AudioClip, GameObject.FindWithTag ("MainCamera").transform.position);
		}
		defaultScaleVal = hit.transform.localScale;
		// Grows x and y by 0.2 and keeps z.
		hit.transform.localScale = new Vector3 (defaultScaleVal.x + 0.2f, defaultScaleVal.y + 0.2f, defaultScaleVal.z);
		currentObj = hit.transform.gameObject;
		
		
	}

	void CheckForButtonClick(){
		if(Input.GetMouseButtonUp (0)){
			
			ClickButton();
		}
		if(Input.GetMouseButtonDown (0)){
			
			RaycastHit hit;
			
			
			Ray ray = thisCamera.ScreenPointToRay (Input.mousePosition);
			// 7 sets bits 0–2, so the inverted mask lets the ray hit every layer except 0, 1 and
			// 2.
			LayerMask layerMask = 7;
			
			layerMask = ~layerMask;
			
			if (Physics.Raycast (ray, out hit, 1000, layerMask)) {
				
				if(hit.transform.name == "NEXT" || hit.transform.name == "Close" ||hit.transform.name == "Back-To-Game"){

					ClickButtonDown(hit.transform.gameObject);
					// Leaving the shop also removes a spawned gold bar panel, found by its clone
					// name.
					if(GameObject.Find("GoldBarPanel(Clone)")){

						Destroy(GameObject.Find("GoldBarPanel(Clone)").gameObject);
					}
				}
				
				
				if(hit.transform.name == "Buy-NoW"){
					
					ClickButtonDown(hit.transform.gameObject);
					
					BuyNow();
				}
				
			}

		}
	
	
	}
}
