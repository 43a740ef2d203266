/*
 * Dims a level button's sprite to 35% alpha and sets isLocked unless the lock string saved for the
 * number in its name is exactly "false".
 */
using UnityEngine;

public class SelfCheckLock : MonoBehaviour
{
	public bool isLocked;

	private void Start()
	{
		CheckLock();
	}

	private void CheckLock()
	{
		int level = int.Parse(gameObject.name);
		if (PlayerPrefs.GetString("IsLevel" + level + "Lock") != "false")
		{
			GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0.35f);
			isLocked = true;
		}
	}

	private void Update()
	{
	}
}
