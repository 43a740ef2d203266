/*
 * Once at Start, enlarges otherCamera's orthographic size on screens narrower than an 800:1280
 * aspect and stores the measured ratio in the static arrowYpos. A fixed list of resolutions is
 * left unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

public class ResolutionManager : MonoBehaviour
{
	private Transform m_tranform;

	private float BASE_WIDTH = 800f;

	private float BASE_HEIGHT = 1280f;

	private float baseRatio;

	private float percentScale;

	public Camera otherCamera;

	public static float arrowYpos;

	private void Start()
	{
		this.CheckResolution();
	}

	private void Update()
	{
	}

	private bool IsDefault()
	{
		return Screen.width == (int)this.BASE_WIDTH && Screen.height == (int)this.BASE_HEIGHT || (Screen.width == (int)this.BASE_WIDTH && Screen.height == 720) || (Screen.width == 1024 && Screen.height == 600) || (Screen.width == 1920 && Screen.height == 1200) || (Screen.width == 480 && Screen.height == 320) || (Screen.width == 800 && Screen.height == 480) || (Screen.width == 854 && Screen.height == 480);
	}

	private bool isMi()
	{
		return Screen.width == 2048 && Screen.height == 1536;
	}

	private void CheckResolution()
	{
		// baseRatio is the width this screen height would have at 800:1280. For 1080x1920 that is
		// 1200, so percentScale is 0.9, arrowYpos becomes 0.9 and the camera size grows by 0.72.
		this.baseRatio = this.BASE_WIDTH / this.BASE_HEIGHT * Screen.height;
		this.percentScale = Screen.width / this.baseRatio;
		if (this.IsDefault())
		{
			Debug.Log("Its Default");
		}
		else if (this.percentScale < 0.99)
		{
			arrowYpos = this.percentScale;
			this.otherCamera.orthographicSize += this.percentScale / 1.25f;
		}
	}
}
