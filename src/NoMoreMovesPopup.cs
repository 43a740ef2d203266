/*
 * Shows a sliding message. Start sizes the panel and level text to the screen, and a coroutine
 * then slides both in, holds them for 2 s, and slides them off the top of the view.
 */
using UnityEngine;
using System.Collections;

public class NoMoreMovesPopup : MonoBehaviour {

	public GUITexture levelPopMsg;
	public GUITexture levelText;
	
	float GUIPageWidth = 800;
	float GUIPageHeight = 1280;

	// Use this for initialization
	void Start () {

		GuiTextureSizer(levelPopMsg, 800, 409);
		GuiTextureSizer(levelText, 506, 178);

		StartCoroutine(AnimateIt());
	}
	//animation
	IEnumerator AnimateIt(){
		
		
		iTween.MoveTo(levelPopMsg.gameObject, iTween.Hash("y", 0.4f, "time", 1, "delay", .1,
                 "easetype", iTween.EaseType.easeOutQuint));

		iTween.MoveTo(levelText.gameObject, iTween.Hash("y", 0.4f, "time", 1, "delay", .1,
                 "easetype", iTween.EaseType.easeOutQuint));

		// Both entry tweens take 1 s after a 0.1 s delay, so they have settled before this 2 s
		// wait ends.
		yield return new WaitForSeconds(2f);		
		
		if(levelPopMsg.GetComponent<iTween>())  Destroy(levelPopMsg.GetComponent<iTween>());
		if(levelText.GetComponent<iTween>())  Destroy(levelText.GetComponent<iTween>());


		iTween.MoveTo(levelPopMsg.gameObject, iTween.Hash("y", 2f, "time", 2, "delay", .1,
                 "easetype", iTween.EaseType.easeOutQuint));

		iTween.MoveTo(levelText.gameObject, iTween.Hash("y", 2f, "time", 2, "delay", .1,
                 "easetype", iTween.EaseType.easeOutQuint));
	}

	// Update is called once per frame
	void Update () {
	
	}
	
	//call this function sublty
	void GuiTextureSizer(GUITexture GUITextureName, float GUITextureWidth, float GUITextureHeight)
{

   // Example: on a 400 by 640 screen the 506 by 178 level text gets a 253 by 89 pixel inset,
   // anchored at its lower left corner.
   GUITextureName.pixelInset = new Rect(0,0, Screen.width*(GUITextureWidth/GUIPageWidth), Screen.height*(GUITextureHeight/GUIPageHeight));

}

}
