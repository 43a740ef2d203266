/*
 * Runs a store panel's button input each frame. A left mouse press casts a ray from the assigned
 * camera, and the hit object's name picks the action: closing the panel, loading the level
 * selection scene, or buying an item through a JInApp found in the scene. A pressed button is
 * enlarged, with a sound when the "Sound" preference is "ON". Its scale is restored on release
 * through the shared currentObj and defaultScaleVal fields.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class StorePage : MonoBehaviour {

	public Animator Anim;
	/// <summary>
	/// Scale of the pressed button before enlargement, written back on mouse release.
	/// </summary>
	Vector3 defaultScaleVal;
	/// <summary>
	/// Button currently shown enlarged, or null when none is.
	/// </summary>
	GameObject currentObj;

	public Camera thisCamera;




	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		CheckForButtonClick();





	}



	void ClickButton(){

		// Unity treats null and destroyed objects as false here, so a release with no pressed
		// button does nothing.
		if(currentObj){

			currentObj.transform.localScale = defaultScaleVal;
			currentObj = null;

		}
	
	}


	void ClickButtonDown(GameObject hit){

		if(PlayerPrefs.GetString("Sound") == "ON"){

			AudioSource.PlayClipAtPoint(Resources.Load("popup1") as AudioClip, GameObject.FindWithTag ("MainCamera").transform.position);

		}
		
		defaultScaleVal = hit.transform.localScale;

		
		// Example: a button at scale (1,1,1) becomes (1.2,1.2,1), and z is left as it was.
		hit.transform.localScale = new Vector3 ( defaultScaleVal.x + 0.2f,
		                                        defaultScaleVal.y + 0.2f, defaultScaleVal.z);
		
		
		currentObj = hit.transform.gameObject; 


	}


	public void ExitPanel(){
		
		Anim.SetInteger("Index", 1);
		
		// The 0.58 second delay lets the Index 1 animation play before the panel is removed.
		Destroy(gameObject, 0.58f);

		
	}



	void CheckForButtonClick(){
		
		// Release is checked before press, so if both happen in one frame the button stays
		// enlarged until the next release.
		if(Input.GetMouseButtonUp(0)){
			
			ClickButton();

		}



		if(Input.GetMouseButtonDown(0)){

			RaycastHit hit;
			
			Ray ray = thisCamera.ScreenPointToRay(Input.mousePosition);



			LayerMask layerMask = 7;
			// After inverting, the raycast tests every layer except those whose bits were set in
			// the original value.
			layerMask = ~layerMask;


			
			if(Physics.Raycast(ray, out hit, 1000, layerMask)){
				if (hit.transform.name == "Resume" || hit.transform.name == "Close" || hit.transform.name == "Back-To-Game") {
					
					ClickButtonDown(hit.transform.gameObject);
					Debug.Log (hit.transform.name);


				}
				
				if (hit.transform.name == "yes") {
					
					ClickButtonDown(hit.transform.gameObject);
					
					StartCoroutine(LoadScene("LevelSelection"));
					
					
				}
				
				if (hit.transform.name == "Close-But") {
					
					ClickButtonDown(hit.transform.gameObject);
					
					
					
					Anim.SetInteger ("Index", 1);

					Destroy(gameObject, 0.58f);
					
					
					
				}


				if(hit.transform.name == "buy1"){

					ClickButtonDown(hit.transform.gameObject);
					Debug.Log("Calling Buy1");
					Call7seasInApp("Item1");
					
					
				}

				if(hit.transform.name == "buy2"){
					
					ClickButtonDown(hit.transform.gameObject);
					
					Debug.Log("Calling Buy2");
					Call7seasInApp("Item2");
					
				}




				if(hit.transform.name == "buy3"){
					
					ClickButtonDown(hit.transform.gameObject);
					
					Debug.Log("Calling Buy3");
					Call7seasInApp("Item3");




					
				}


				if(hit.transform.name == "buy4"){
					
					ClickButtonDown(hit.transform.gameObject);
					
					Debug.Log("Calling Buy4");
					Call7seasInApp("Item4");
					
				}




				if(hit.transform.name == "buy5"){
					ClickButtonDown(hit.transform.gameObject);
					Debug.Log("Calling Buy5");
					Call7seasInApp("Item5");
				}




			}




		}

	}


	/// <summary>
	/// Maps an item key to the matching JInApp method, and does nothing if no JInApp exists in the
	/// scene or the key is unknown.
	/// </summary>
	void Call7seasInApp(string type){
		

		switch(type){
			
			
		case "NoAds":
			if(FindObjectOfType<JInApp>()){
				
				FindObjectOfType<JInApp>().NoAds();
				
			}
			break;
			
		case "Item1":
			if(FindObjectOfType<JInApp>()){
				
				FindObjectOfType<JInApp>().Item1();
				
			}
			break;
			
			
		case "Item2":
			if(FindObjectOfType<JInApp>()){
				
				FindObjectOfType<JInApp>().Item2();
				
			}
			break;
			
		case "Item3":
			if(FindObjectOfType<JInApp>()){
				
				FindObjectOfType<JInApp>().Item3();
				
			}
			break;
			
			
		case "Item4":
			if(FindObjectOfType<JInApp>()){
				
				FindObjectOfType<JInApp>().Item4();
				
			}
			break;
			
		case "Item5":
			if(FindObjectOfType<JInApp>()){
				
				FindObjectOfType<JInApp>().Item5();
				
			}
			Debug.Log("Purchasing 5");
			break;
			
		default:
			break;
			
			
		}
		
		
		
	}






	IEnumerator LoadScene(string nameOfScene){
		
		// The scene load runs only after a one second wait.
		yield return new WaitForSeconds(1);
		Application.LoadLevel(nameOfScene);
		
		
		
	}





}
