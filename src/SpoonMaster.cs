using System;
using UnityEngine;

public class SpoonMaster : MonoBehaviour
{
	private void Start()
	{
	}

	/// <summary>
	/// Acts only on objects named exactly "Jewel(Clone)", the name Unity gives instantiated copies.
	/// Anything else is ignored and the spoon stays.
	/// </summary>
	public void SpoonShot(GameObject col)
	{
		if (col.gameObject.name == "Jewel(Clone)")
		{
			UnityEngine.Object.Destroy(col.gameObject);
			UnityEngine.Object.FindObjectOfType<SpawnController>().enabled = true;
			// Removes the spoon 0.15 s later instead of at once. The spawner is re-enabled in the
			// same call.
			UnityEngine.Object.Destroy(base.gameObject, 0.15f);
		}
	}

	private void Update()
	{
	}
}
