/*
 * Handles taps on a win page by raycasting from thisCamera on each left-button press. "NEXT",
 * "Close" or "Back-To-Game" remove any GoldBarPanel clone and open an AchPage10 popup, and
 * "Feed-back" asks for a rating.
 */
using UnityEngine;

public class GameWinPage : MonoBehaviour
{
	
	public Camera thisCamera;
	// Use this for initialization
	void Start ()
	{
		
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
			
			
			if (Physics.Raycast(ray, out hit, 1000f,mask)) {
				
				if (hit.transform.name == "NEXT" || hit.transform.name == "Close" || hit.transform.name == "Back-To-Game") {
					
					Debug.Log(hit.transform.name);
					if(GameObject.Find("GoldBarPanel(Clone)"))
					{
						Destroy(GameObject.Find("GoldBarPanel(Clone)").gameObject);
					}
					// Each such tap creates a new popup, and DontDestroyOnLoad keeps it alive when
					// the next scene loads.
					GameObject achPopup = Instantiate(Resources.Load ("AchPage10")) as GameObject;
					DontDestroyOnLoad(achPopup);
				}
				
				if (hit.transform.name == "Feed-back") {		
					Call7SeasRate ();
				}
			}
		}
	}

	public void Call7SeasRate ()
	{
		// Rating is requested only if a JalvaTecAdCaller object exists.
		if (GameObject.Find ("JalvaTecAdCaller"))
			GameObject.Find ("JalvaTecAdCaller").GetComponent<JalvaTecAdCaller> ().Call7SeasRate ();
	}
}
