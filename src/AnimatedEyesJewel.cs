/*
 * Gives a jewel two blinking eyes whose sprites match the jewel's own sprite. Start first copies
 * the matching full and half eye sprites onto both eyes and optionally randomizes the delay. It
 * then runs a blink loop that restarts itself after each cycle.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class AnimatedEyesJewel : MonoBehaviour {

	public GameObject eyeHalf;
	public GameObject eyeFull;
	public GameObject eyeFull2;
	public GameObject eyeHalf2;
	
	public bool shouldTakeRandom;
	public Sprite []  fullEye;
	public Sprite []  halfEye;

	public GameObject rightP;
	public GameObject leftP;
	public float timeToBlink;
	
	void Start () {

		SetFullEyeSprite ();
		
		if (shouldTakeRandom) {
			
			// The delay is 4.5–8.5 s and is set before the coroutine starts, so even the first
			// blink uses it.
			timeToBlink = Random.Range(4.5f, 8.5f);
		}
		
		StartCoroutine (StartEyeAnimation ());
	}

	/// <summary>
	/// Moves rightP and leftP to the same fixed local position; only the sprite named "2" calls
	/// this.
	/// </summary>
	void AdjustHalfEyeGuy(){

		rightP.transform.localPosition = new Vector3 (-0.065f, 0.176f, 0f);
		leftP.transform.localPosition = new Vector3 (-0.065f, 0.176f, 0f);

	}
	/// <summary>
	/// Picks eye sprites by the name of the jewel's own sprite. A name from "1" to "7" uses that
	/// index in fullEye and halfEye, so index 0 is never read and the name "7" needs eight entries
	/// in each array. Any other name leaves the eye sprites as set in the scene.
	/// </summary>
	void SetFullEyeSprite(){
		
		switch (GetComponent<SpriteRenderer> ().sprite.name) {
		case "1":

			
			eyeFull.GetComponent<SpriteRenderer>().sprite = fullEye[1];
			eyeFull2.GetComponent<SpriteRenderer>().sprite = fullEye[1];
			eyeHalf.GetComponent<SpriteRenderer>().sprite = halfEye[1];
			eyeHalf2.GetComponent<SpriteRenderer>().sprite = halfEye[1];
			
			break;
		case "2":
			

			eyeFull.GetComponent<SpriteRenderer>().sprite = fullEye[2];
			eyeFull2.GetComponent<SpriteRenderer>().sprite = fullEye[2];
			eyeHalf.GetComponent<SpriteRenderer>().sprite = halfEye[2];
			eyeHalf2.GetComponent<SpriteRenderer>().sprite = halfEye[2];
			AdjustHalfEyeGuy();
			
			break;
		case "3":
			
			eyeFull.GetComponent<SpriteRenderer>().sprite = fullEye[3];
			eyeFull2.GetComponent<SpriteRenderer>().sprite = fullEye[3];
			eyeHalf.GetComponent<SpriteRenderer>().sprite = halfEye[3];
			eyeHalf2.GetComponent<SpriteRenderer>().sprite = halfEye[3];
			
			
			break;
		case "4":
			
			
			eyeFull.GetComponent<SpriteRenderer>().sprite = fullEye[4];
			eyeFull2.GetComponent<SpriteRenderer>().sprite = fullEye[4];
			eyeHalf.GetComponent<SpriteRenderer>().sprite = halfEye[4];
			eyeHalf2.GetComponent<SpriteRenderer>().sprite = halfEye[4];
			
			break;
		case "5":
			

			eyeFull.GetComponent<SpriteRenderer>().sprite = fullEye[5];
			eyeFull2.GetComponent<SpriteRenderer>().sprite = fullEye[5];
			eyeHalf.GetComponent<SpriteRenderer>().sprite = halfEye[5];
			eyeHalf2.GetComponent<SpriteRenderer>().sprite = halfEye[5];

			break;
		case "6":

			
			eyeFull.GetComponent<SpriteRenderer>().sprite = fullEye[6];
			eyeFull2.GetComponent<SpriteRenderer>().sprite = fullEye[6];
			eyeHalf.GetComponent<SpriteRenderer>().sprite = halfEye[6];
			eyeHalf2.GetComponent<SpriteRenderer>().sprite = halfEye[6];

			break;
		case "7":

			
			eyeFull.GetComponent<SpriteRenderer>().sprite = fullEye[7];
			eyeFull2.GetComponent<SpriteRenderer>().sprite = fullEye[7];
			eyeHalf.GetComponent<SpriteRenderer>().sprite = halfEye[7];
			eyeHalf2.GetComponent<SpriteRenderer>().sprite = halfEye[7];

			break;
		}
		
	}
	
	/// <summary>
	/// One blink shows both half eyes for 0.02 s, then both full eyes for 0.1 s, then hides all
	/// four. Starting a fresh coroutine at the end repeats it until the GameObject is deactivated
	/// or destroyed.
	/// </summary>
	IEnumerator StartEyeAnimation(){
		
		yield return new WaitForSeconds (timeToBlink);
		
		eyeHalf.SetActive (true);
		eyeHalf2.SetActive (true);
		
		yield return new WaitForSeconds(0.02f);
		
		eyeHalf.SetActive (false);
		eyeHalf2.SetActive (false);
		eyeFull.SetActive (true);
		eyeFull2.SetActive (true);
		
		yield return new WaitForSeconds(0.1f);

		eyeFull2.SetActive (false);
		eyeHalf2.SetActive (false);
		eyeHalf.SetActive (false);
		eyeFull.SetActive (false);
		StartCoroutine (StartEyeAnimation ());
		
	}
	// Update is called once per frame
	void Update () {
		
	}
}
