/*
 * Moves this marker onto a JewelObj and records that object and its position in static fields
 * shared by every instance. Start picks the jewel at random, and ChoosePosition uses a given
 * object.
 */
using UnityEngine;

public class BoosterPoint : MonoBehaviour {

	public SpriteRenderer symbolBooster;
	public Sprite[] boosterSprite;
	public static GameObject boosterPointObj;
	public static Vector3 boosterPos;
	// Use this for initialization
	void Start () {

		ChooseRandom ();
	
	}

	public void SetSpriteBooster(int val){

		symbolBooster.sprite = boosterSprite [val];
	}

	public void ChoosePosition(GameObject gameObj){
		
		this.transform.position = gameObj.transform.position;
		boosterPointObj = gameObj.gameObject;
		boosterPos = this.transform.position;

	}
	// Update is called once per frame
	void Update () {
	
	}

	void ChooseRandom(){

		JewelObj[] jewels = FindObjectsOfType<JewelObj> ();
		// The integer Random.Range excludes the upper bound, so with 5 jewels the index is 0–4.
		// The scene needs at least one JewelObj.
		int index = Random.Range (0, jewels.Length);

		this.transform.position = jewels [index].gameObject.transform.position;

		boosterPointObj = jewels [index].gameObject;
		boosterPos = this.transform.position;

	}
}
