/*
 * At Start, tints each earned achievement's sprite to opaque white based on saved PlayerPrefs
 * values, and the two booster achievements also spawn a page prefab once. Element 0 is not touched
 * by this code, and the array needs at least 11 elements.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SeasAchiementsManager : MonoBehaviour
{
	public GameObject[] achievments;

	private void Start()
	{
		this.UnlockAchievement();
	}

	public void UnlockAchievement()
	{
		if (PlayerPrefs.GetInt("SharedOnFacebook") >= 1)
		{
			this.achievments[1].GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
		}
		if (PlayerPrefs.GetInt("Matched3") >= 1)
		{
			this.achievments[2].GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
		}
		if (PlayerPrefs.GetInt("InviteFB") >= 1)
		{
			this.achievments[3].GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
		}
		if (PlayerPrefs.GetInt("Matched4") >= 1)
		{
			this.achievments[4].GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
		}
		// The "Level" key drives three achievements, at thresholds of 10, 20 and 100.
		if (PlayerPrefs.GetInt("Level") >= 10)
		{
			this.achievments[5].GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
		}
		if (PlayerPrefs.GetInt("CollectedJelly") >= 1)
		{
			this.achievments[6].GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
		}
		if (PlayerPrefs.GetInt("Level") >= 20)
		{
			this.achievments[7].GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
		}
		if (PlayerPrefs.GetInt("Booster3Used") >= 1)
		{
			this.achievments[8].GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
			// The flag is saved before instantiating, so the page appears only on the first check
			// that finds the booster used; DontDestroyOnLoad keeps it alive across scene changes.
			if (PlayerPrefs.GetInt("AchPage8Show") <= 0)
			{
				PlayerPrefs.SetInt("AchPage8Show", 1);
				GameObject ach = (GameObject)Instantiate(Resources.Load("AchPage8"));
				DontDestroyOnLoad(ach);
			}
		}
		if (PlayerPrefs.GetInt("Booster1Used") >= 1)
		{
			this.achievments[9].GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
			if (PlayerPrefs.GetInt("AchPage9Show") <= 0)
			{
				PlayerPrefs.SetInt("AchPage9Show", 1);
				GameObject ach = (GameObject)Instantiate(Resources.Load("AchPage9"));
				DontDestroyOnLoad(ach);
			}
		}
		if (PlayerPrefs.GetInt("Level") >= 100)
		{
			this.achievments[10].GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
		}
	}

	private void Update()
	{
	}

	/// <summary>
	/// Waits one second, then loads the named scene; it only runs when started through
	/// StartCoroutine.
	/// </summary>
	private IEnumerator LoadScene(string nameOfScene)
	{
		yield return new WaitForSeconds(1f);
		Application.LoadLevel(nameOfScene);
	}
}
