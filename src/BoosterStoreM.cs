/*
 * Follows the same shop flow as the plain booster store but has no press scaling or sound. A
 * left-click raycast picks a button by name, and a purchase also grants five moves when a
 * SeasManager is in the scene.
 */
using UnityEngine;

public class BoosterStoreM : MonoBehaviour {

	public string type;
	
	public GameObject animatedObj;
	public int  goldBarToDeduct;
	public Camera thisCamera;
	void Start () {
		
	}
	
	public void BuyNow(){
		
		if (PlayerPrefs.GetInt ("GoldBar") >= goldBarToDeduct) {
			PlayerPrefs.SetInt("GoldBar", (PlayerPrefs.GetInt("GoldBar")- goldBarToDeduct));
			// The key is built from type; for example, type "Color" gives NoOfColorBooster.
			PlayerPrefs.SetInt("NoOf"+type+"Booster", (PlayerPrefs.GetInt("NoOf"+type+"Booster")+ 1));
			GameObject animBar = Instantiate(animatedObj) as GameObject;
			animBar.transform.parent = animatedObj.transform.parent;
			animBar.SetActive(true);

			
			if(FindObjectOfType<SeasManager>()){
				
				// The extra moves go to the shared static counter, and the move display is then
				// refreshed to show them.
				SeasStaticManagar.moves += 5;
				FindObjectOfType<SeasManager>().UpdateMoveText();
			}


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

	void CheckForButtonClick(){
		if(Input.GetMouseButtonDown (0)){
			
			RaycastHit hit;
			
			
			Ray ray = thisCamera.ScreenPointToRay (Input.mousePosition);
			// The inverted 7 excludes layers 0–2 from the 1000-unit ray.
			LayerMask layerMask = 7;
			
			layerMask = ~layerMask;
			
			if (Physics.Raycast (ray, out hit, 1000, layerMask)) {
				
				if(hit.transform.name == "NEXT" || hit.transform.name == "Close" ||hit.transform.name == "Back-To-Game"){
					Debug.Log(hit.transform.name);

					if(GameObject.Find("GoldBarPanel(Clone)")){
						
						Destroy(GameObject.Find("GoldBarPanel(Clone)").gameObject);
					}
				}
				
				
				if(hit.transform.name == "Buy-NoW"){
					
					BuyNow();
				}
				
			}
			
		}
	}
}
