/*
 * Animates an inventory item to the object named "Inventory1". The item plays a sound, grows and
 * moves to the origin, then shrinks while flying to that object. Finally it vanishes and asks
 * SeasManager to check the inventory.
 */
using UnityEngine;
using System.Collections;

public class InventroryObj : MonoBehaviour {
    GameObject pointToThrough;
	// Use this for initialization
	void Start () {
        // MoveTo does nothing when no such object existed at Start.
        if (GameObject.Find("Inventory1"))
        {
            pointToThrough = GameObject.Find("Inventory1");
        }
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    public void MoveTo()
    {
        if (pointToThrough)
        {
            Debug.Log("Its Moving g timte ");
            StartCoroutine(MoveToDes(pointToThrough));
        }
    }
    IEnumerator MoveToDes(GameObject obj)
    {
		FindObjectOfType<SeasSoundManager> ().playSound (4);
        iTween.ScaleTo(gameObject, iTween.Hash("x", 2f, "y", 2, "time", 1, "delay", 0, "easetype", "spring"));
        iTween.MoveTo(gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.8, "delay", 0.1, "easetype", "easeOutQuint"));
        // Sorting order 8 draws the item over sprites with a lower order.
        GetComponent<SpriteRenderer>().sortingOrder = 8;
        // Holds the enlarged item at the centre for 2 s before it flies to the target.
        yield return new WaitForSeconds(2f);
        iTween.ScaleTo(gameObject, iTween.Hash("x", 0.7f, "y", 0.7f, "time", 1, "delay", 0, "easetype", "spring"));
        iTween.MoveTo(gameObject, iTween.Hash("x", pointToThrough.transform.position.x, "y", pointToThrough.transform.position.y, "time", 0.8, "delay", 0.1, "easetype", "easeOutQuint"));
        yield return new WaitForSeconds(0.7f);
        iTween.ScaleTo(gameObject, iTween.Hash("x", 0f, "y", 0, "time", 1, "delay", 0, "easetype", "spring"));

        SeasManager theSeasManager = FindObjectOfType<SeasManager>();
        theSeasManager.CheckInventory();
        // CheckInventory runs first, and the short delay lets the shrinking play briefly before
        // the object is removed.
        Destroy(gameObject, 0.125f);
    }
}
