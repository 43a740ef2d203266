/*
 * Shows the score goal message. Start sizes the score font and both textures to the screen, and a
 * coroutine then slides the panel, goal text and score into view, holds them for 3 s, and slides
 * all three off the top.
 */
using UnityEngine;
using System.Collections;

public class ReachScoreMsg : MonoBehaviour {

	public GUITexture panelMsg;
	public GUITexture GoalText;
	
	float GUIPageWidth = 800;
	float GUIPageHeight = 1280;

	public GUIText scoreText;
	// Use this for initialization
	void Start () {
		// Uses integer division, so a 720 pixel wide screen gives a font size of 72.
		scoreText.fontSize = Screen.width/10;
	GuiTextureSizer(panelMsg, 800, 409);
	GuiTextureSizer(GoalText, 283 , 72);
	StartCoroutine(AnimateIt());
		
	}

		IEnumerator AnimateIt(){
		
		
		iTween.MoveTo(panelMsg.gameObject, iTween.Hash("y", 0.4f, "time", 1, "delay", .1,
                 "easetype", iTween.EaseType.easeOutQuint));

		// Goal text moves to 0.51 and the score to 0.49, which places the goal text just above the
		// score.
		iTween.MoveTo(GoalText.gameObject, iTween.Hash("y", 0.51f, "time", 1, "delay", .1,
                 "easetype", iTween.EaseType.easeOutQuint));
		
		iTween.MoveTo(scoreText.gameObject, iTween.Hash("y", 0.49f, "time", 1, "delay", .1,
                 "easetype", iTween.EaseType.easeOutQuint));

		yield return new WaitForSeconds(3f);		
		
		
		if(panelMsg.GetComponent<iTween>())  Destroy(panelMsg.GetComponent<iTween>());
		if(GoalText.GetComponent<iTween>())  Destroy(GoalText.GetComponent<iTween>());

		iTween.MoveTo(panelMsg.gameObject, iTween.Hash("y", 2f, "time", 2, "delay", .1,
                 "easetype", iTween.EaseType.easeOutQuint));

		iTween.MoveTo(GoalText.gameObject, iTween.Hash("y", 2f, "time", 2, "delay", .1,
                 "easetype", iTween.EaseType.easeOutQuint));
		
		iTween.MoveTo(scoreText.gameObject, iTween.Hash("y", 2f, "time", 2, "delay", .1,
                 "easetype", iTween.EaseType.easeOutQuint));
	}
	// Update is called once per frame
	void Update () {
	
	}
	
	void GuiTextureSizer(GUITexture GUITextureName, float GUITextureWidth, float GUITextureHeight)
{

   // Example: on a 400 by 640 screen the 283 by 72 goal text becomes 141.5 by 36 pixels.
   GUITextureName.pixelInset = new Rect(0,0, Screen.width*(GUITextureWidth/GUIPageWidth), Screen.height*(GUITextureHeight/GUIPageHeight));

}
}
