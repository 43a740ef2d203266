/*
 * Moves the bomb onto a random jewel. It then hides the bomb sprite and switches on its rocket
 * objects.
 */
using UnityEngine;
using System.Collections;

public class HeroBumb : MonoBehaviour {
    public GameObject[] rocketObj;
    public GameObject bombObj;
	// Use this for initialization
	void Awake () {
		// The bomb's own AudioSource is enabled only when sound is ON.
		if (PlayerPrefs.GetString ("Sound") == "ON") {
			bombObj.GetComponent<AudioSource> ().enabled = true;
		}
	}

    void Start () {
        JewelObj[] alljewels = FindObjectsOfType<JewelObj>();
        // Random.Range with ints excludes the maximum, so any jewel can be picked.
        GameObject thePoint = alljewels[Random.Range(0, alljewels.Length)].gameObject;
        float yPos = thePoint.transform.position.y;
        // Caps the target height at 1.5, so a jewel at y 3 sends the bomb to y 1.5 at that jewel's
        // x.
        if(thePoint.transform.position.y > 1.5f)
        {
            yPos = 1.5f;
        }
        iTween.MoveTo(gameObject, iTween.Hash("x", thePoint.transform.position.x, "y", yPos, "time", 0.5, "delay", 0.1, "easetype", "easeOutQuint"));
        StartCoroutine(EnableRocket());
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    IEnumerator EnableRocket()
    {
        // 0.89 s is later than the 0.1 s delay plus the 0.5 s move, so the sprite hides after the
        // bomb has arrived.
        yield return new WaitForSeconds(0.89f);
        bombObj.GetComponent<SpriteRenderer>().enabled = false;
        yield return new WaitForSeconds(0.25f);
		// The rockets appear 1.14 s after Start, with clip "5" played at the main camera when
		// sound is ON.
		if (PlayerPrefs.GetString ("Sound") == "ON") {
			AudioSource.PlayClipAtPoint(Resources.Load("5") as AudioClip, GameObject.FindWithTag ("MainCamera").transform.position);
		}
        for (int i = 0; i < rocketObj.Length; i++)
        {
            rocketObj[i].SetActive(true);
        }
    }
}
