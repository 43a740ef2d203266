using UnityEngine;
using System.Collections;

public class TeddyJump : MonoBehaviour {

	public SpriteRenderer thisRenderer;
	public Sprite[] spriteObj;

	// Use this for initialization
	void Start () {

		// Runs once; AnimatedIt only waits 0.1 seconds and then ends.
		StartCoroutine(AnimatedIt());

	
	}



	IEnumerator AnimatedIt(){

		yield return new WaitForSeconds (0.1f);
		






	}





	// Update is called once per frame
	void Update () {
	
	}


}
