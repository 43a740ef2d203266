/*
 * Moves a rocket along its own up axis at 8 units per second. For its first 1.3 seconds it stays
 * attached to its parent, then it moves freely. Once free, leaving the play area destroys it and
 * re-enables the SpawnController. Each object named "Jewel(Clone)" it touches is destroyed and
 * adds 50 points.
 */
using System.Collections;
using UnityEngine;

public class JewelRocketForBumb : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        StartCoroutine(DisableParent());
    }

    IEnumerator DisableParent()
    {
        // WaitForSeconds counts scaled time, so while timeScale is 0 the rocket stays attached.
        yield return new WaitForSeconds(1.3f);
        transform.parent = null;
    }

    // Update is called once per frame
    void Update()
    {
        transform.Translate(Vector3.up * Time.deltaTime * 8);

        // Bounds are checked only after detaching, so the rocket cannot be removed while it still
        // rides its parent.
        if (transform.parent == null)
        {
            // The allowed box is x 2 to 10 and y -9 to 9. Crossing any side removes the rocket,
            // e.g. y 9.1 or x 1.9.
            if (transform.position.y > 9)
            {
                FindObjectOfType<SpawnController>().enabled = true;
                Destroy(gameObject);
            }
            if (transform.position.y < -9)
            {
                FindObjectOfType<SpawnController>().enabled = true;
                Destroy(gameObject);
            }
            if (transform.position.x > 10)
            {
                FindObjectOfType<SpawnController>().enabled = true;
                Destroy(gameObject);
            }
            if (transform.position.x < 2)
            {
                FindObjectOfType<SpawnController>().enabled = true;
                Destroy(gameObject);
            }
        }
    }

    void OnTriggerEnter2D(Collider2D col)
    {


        if (col.gameObject.name == "Jewel(Clone)")
        {
            Destroy(col.gameObject);
            PLayerInfo.Info.Score += 50;
            FindObjectOfType<SeasManager>().CheckScore();

        }
    }
}
