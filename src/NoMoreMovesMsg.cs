/*
 * Shows a sliding message. Start sizes the panel and goal text to the screen, and a coroutine then
 * slides both into view, holds them, and slides them off the top of the view.
 */
using UnityEngine;
using System.Collections;

public class NoMoreMovesMsg : MonoBehaviour {

	public GUITexture panelMsg;
	public GUITexture GoalText;
	
	float GUIPageWidth = 800;
	float GUIPageHeight = 1280;

	// Use this for initialization
	void Start () {

		GuiTextureSizer(panelMsg, 800, 409);
	GuiTextureSizer(GoalText, 288, 114); 

		StartCoroutine(AnimateIt());
	}
	//animation
	IEnumerator AnimateIt(){
		
		
		iTween.MoveTo(panelMsg.gameObject, iTween.Hash("y", 0.4f, "time", 1, "delay", .1,
                 "easetype", iTween.EaseType.easeOutQuint));

		iTween.MoveTo(GoalText.gameObject, iTween.Hash("y", 0.45f, "time", 1, "delay", .1,
                 "easetype", iTween.EaseType.easeOutQuint));

		yield return new WaitForSeconds(2f);		
		
		// Removes any tween still running on each object so it cannot fight the exit move that
		// follows.
		if(panelMsg.GetComponent<iTween>())  Destroy(panelMsg.GetComponent<iTween>());
		if(GoalText.GetComponent<iTween>())  Destroy(GoalText.GetComponent<iTween>());


		iTween.MoveTo(panelMsg.gameObject, iTween.Hash("y", 2f, "time", 2, "delay", .1,
                 "easetype", iTween.EaseType.easeOutQuint));

		iTween.MoveTo(GoalText.gameObject, iTween.Hash("y", 2f, "time", 2, "delay", .1,
                 "easetype", iTween.EaseType.easeOutQuint));
	}

	// Update is called once per frame
	void Update () {
	
	}
	
	//call this function sublty
	void GuiTextureSizer(GUITexture GUITextureName, float GUITextureWidth, float GUITextureHeight)
{

   // Scales from an 800 by 1280 reference page, so on a 400 by 640 screen the 288 by 114 goal text
   // becomes 144 by 57 pixels.
   GUITextureName.pixelInset = new Rect(0,0, Screen.width*(GUITextureWidth/GUIPageWidth), Screen.height*(GUITextureHeight/GUIPageHeight));

}

}
