using UnityEngine;

public class ActCollectingJellyObject : MonoBehaviour {

	public GameObject[] toActiveObj;

	// Use this for initialization
	void Start () {
	
	}

	/// <summary>
	/// no must be a valid index into toActiveObj; objects are only ever switched on here.
	/// </summary>
	public void EnableCollectionObj(int no){

		toActiveObj [no].SetActive (true);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
