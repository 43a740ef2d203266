/*
 * Destroys a passed object named "Jewel(Clone)", re-enables the scene's SpawnController, then
 * destroys itself 0.15 s later.
 */
using UnityEngine;

public class SpoonMaster : MonoBehaviour
{
	private void Start()
	{
	}

	public void SpoonShot(GameObject col)
	{
		if (col.gameObject.name == "Jewel(Clone)")
		{
			Destroy(col.gameObject);
			FindObjectOfType<SpawnController>().enabled = true;
			Destroy(gameObject, 0.15f);
		}
	}

	private void Update()
	{
	}
}
