/*
 * Shows one, two or three star objects under a level button, according to the saved star count for
 * the level number in its parent's name.
 */
using UnityEngine;

public class StarHandler : MonoBehaviour
{
	public GameObject star1;

	public GameObject star2;

	public GameObject star3;

	private void Start()
	{
		ShowStar();
	}

	private void Update()
	{
	}

	private void ShowStar()
	{
		// int.Parse throws if the parent's name is not a whole number. A count of 0, a missing key
		// or a value above 3 enables no stars.
		int level = int.Parse(transform.parent.name);
		if (PlayerPrefs.GetInt("Level" + level + "Stars") == 3)
		{
			EnableAllStar();
		}
		if (PlayerPrefs.GetInt("Level" + level + "Stars") == 2)
		{
			EnableTwoStar();
		}
		if (PlayerPrefs.GetInt("Level" + level + "Stars") == 1)
		{
			EnableOneStar();
		}
	}

	private void EnableAllStar()
	{
		star1.gameObject.SetActive(true);
		star2.gameObject.SetActive(true);
		star3.gameObject.SetActive(true);
	}

	private void EnableTwoStar()
	{
		star1.gameObject.SetActive(true);
		star2.gameObject.SetActive(true);
	}

	private void EnableOneStar()
	{
		star1.gameObject.SetActive(true);
	}
}
