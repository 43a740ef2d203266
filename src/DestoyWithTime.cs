using UnityEngine;

public class DestoyWithTime : MonoBehaviour {

    public float timetoDestroy;
	// Use this for initialization
	void Start () {
        // The lifetime counts from Start, and zero destroys it this frame.
        Destroy(this.gameObject, timetoDestroy);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
