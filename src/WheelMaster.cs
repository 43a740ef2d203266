using UnityEngine;

public class WheelMaster : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// Moves 8 units per second regardless of frame rate, so from x = -2 it passes 6 after one
		// second.
		transform.Translate(Vector3.right * Time.deltaTime * 8);

		if (transform.position.x > 6) {

			// Spawning resumes only after the wheel passes x = 6.
			FindObjectOfType<SpawnController>().enabled = true;

			Destroy (gameObject);
		
		}

	}


	void OnTriggerEnter2D(Collider2D col){

		Debug.Log("Name is " + col.gameObject.name);

		if(col.gameObject.name == "Jewel(Clone)"){

			Destroy(col.gameObject);


		}

	}





}
