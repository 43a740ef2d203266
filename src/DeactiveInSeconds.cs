using System.Collections;
using UnityEngine;

public class DeactiveInSeconds : MonoBehaviour {

	// Use this for initialization
	void Start () {
	    
	}
    /// <summary>
    /// Hides this object 1.25 s after the call. Each call starts its own timer.
    /// </summary>
    public void DeactiveinSecond()
    {
        StartCoroutine(SetToFalse());
    }

    IEnumerator SetToFalse()
    {
        yield return new WaitForSeconds(1.25f);
        gameObject.SetActive(false);
    }
    // Update is called once per frame
    void Update () {
	
	}
}
