/*
 * Flies upward at 8 units per second and destroys the jewel clones it touches.
 */
using UnityEngine;

public class JewelRocket : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        this.transform.Translate(Vector3.up * Time.deltaTime * 8f);
        // Above y 9 it turns SpawnController back on and removes itself.
        if(transform.position.y > 9)
        {
            FindObjectOfType<SpawnController>().enabled = true;
            Destroy(gameObject);
        }

	}
    void OnTriggerEnter2D(Collider2D col)
    {
        Debug.Log("Name is " + col.gameObject.name);
        // Matches only objects named "Jewel(Clone)", the name Unity gives instantiated copies.
        if(col.gameObject.name == "Jewel(Clone)")
        {
            Destroy(col.gameObject);
        }
    }
}
