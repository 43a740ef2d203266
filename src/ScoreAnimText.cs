/*
 * Destroys itself after 1.5 seconds. When SeasStaticManagar.isScoreRequire is set, it tweens with
 * iTween to (1.96, 3.86) over 0.5 s after a 0.1 s delay; otherwise it enables the attached
 * Animation.
 */
using System.Collections;
using UnityEngine;

public class ScoreAnimText : MonoBehaviour
{
	public Animation anim;

	private void Start()
	{
		Destroy(gameObject, 1.5f);
		if (SeasStaticManagar.isScoreRequire)
		{
			iTween.MoveTo(gameObject, iTween.Hash("y", 3.86f, "x", 1.96f, "time", 0.5, "delay", 0.1, "easetype", "easeOutQuint"));
		}
		else
		{
			this.anim.enabled = true;
		}
	}

	private IEnumerator ShowEffect()
	{
		yield return new WaitForSeconds(1.4f);
		GameObject effectObj = (GameObject)Instantiate(Resources.Load(""));
		effectObj.transform.position = transform.position;
	}

	private void Update()
	{
	}
}
