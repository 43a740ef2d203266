/*
 * Loops a blink on two eye overlays: wait timeToBlink, show the half-closed eye for 0.02 s, then
 * the closed eye for 0.1 s, hide both and repeat.
 */
using UnityEngine;
using System.Collections;

public class AnimatedEyes : MonoBehaviour {

	public GameObject eyeHalf;
	public GameObject eyeFull;

	public bool shouldTakeRandom;
	public float timeToBlink;

	void Start () {

		// The first wait reads timeToBlink right now, so the random value set below only affects
		// later blinks.
		StartCoroutine (StartEyeAnimation ());

		if (shouldTakeRandom) {

			timeToBlink = Random.Range(4.5f, 8.5f);
		}
	}


	IEnumerator StartEyeAnimation(){
		
		yield return new WaitForSeconds (timeToBlink);

		eyeHalf.SetActive (true);

		yield return new WaitForSeconds(0.02f);

		eyeHalf.SetActive (false);
		eyeFull.SetActive (true);

        yield return new WaitForSeconds(0.1f);

		eyeHalf.SetActive (false);
		eyeFull.SetActive (false);
		StartCoroutine (StartEyeAnimation ());

	}
	// Update is called once per frame
	void Update () {
	
	}
}
