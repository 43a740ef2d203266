using UnityEngine;

public class TextWithDepth : MonoBehaviour {

	public TextMesh[] totalText;

	// Use this for initialization
	void Start () {
	
	}
	
	public void ChangeTextTo (string s) {
	
		// Every label gets the same string; an empty array changes nothing.
		for(int i = 0; i < totalText.Length; i++){
		
			totalText [i].text = s;
		
		}



	}

	// Update is called once per frame
	void Update () {
	
	}
}
