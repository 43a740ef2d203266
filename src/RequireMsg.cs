/*
 * Shows a message panel with goal text and four icon textures. Start sizes all six against an 800
 * by 1280 reference, and a coroutine slides them in, holds, and slides them off the top. The icons
 * move in over 2 s while the panel and text take 1 s, and all six leave over 2 s.
 */
using UnityEngine;
using System.Collections;

public class RequireMsg : MonoBehaviour {

	public GUITexture panelMsg;
	public GUITexture GoalText;
	
	float GUIPageWidth = 800;
	float GUIPageHeight = 1280;
	
	/// <summary>
	/// Each jelly texture is sized at 100 by 100 reference units, so on a 400 by 640 screen it is
	/// 50 by 50 pixels.
	/// </summary>
	public GUITexture jelly1;
	public GUITexture jelly2;
	public GUITexture jelly3;
	public GUITexture jelly4;

	// Use this for initialization
	void Start () {

		GuiTextureSizer(panelMsg, 800, 409);
		GuiTextureSizer(GoalText, 245, 85);
		GuiTextureSizer(jelly1, 100, 100);
		GuiTextureSizer(jelly2, 100, 100);
		GuiTextureSizer(jelly3, 100, 100);
		GuiTextureSizer(jelly4, 100, 100);

	StartCoroutine(AnimateIt());
	}

		IEnumerator AnimateIt(){
		
		
		iTween.MoveTo(panelMsg.gameObject, iTween.Hash("y", 0.4f, "time", 1, "delay", .1,
                 "easetype", iTween.EaseType.easeOutQuint));

		iTween.MoveTo(GoalText.gameObject, iTween.Hash("y", 0.52f, "time", 1, "delay", .1,
                 "easetype", iTween.EaseType.easeOutQuint));

		// Only y is tweened, so each jelly keeps the x position set in the scene.
		iTween.MoveTo(jelly1.gameObject, iTween.Hash("y", 0.42f, "time", 2, "delay", .1,
                 "easetype", iTween.EaseType.easeOutQuint));
		
		iTween.MoveTo(jelly2.gameObject, iTween.Hash("y", 0.42f, "time", 2, "delay", .1,
                 "easetype", iTween.EaseType.easeOutQuint));
		
		iTween.MoveTo(jelly3.gameObject, iTween.Hash("y", 0.42f, "time", 2, "delay", .1,
                 "easetype", iTween.EaseType.easeOutQuint));
		
		iTween.MoveTo(jelly4.gameObject, iTween.Hash("y", 0.42f, "time", 2, "delay", .1,
                 "easetype", iTween.EaseType.easeOutQuint));



		// The 4 s hold covers the 2.1 s jelly tweens and leaves time to read the message.
		yield return new WaitForSeconds(4f);		
		
		// Removes the panel and goal text tweens before their exit moves start.
		if(panelMsg.GetComponent<iTween>())  Destroy(panelMsg.GetComponent<iTween>());
		if(GoalText.GetComponent<iTween>())  Destroy(GoalText.GetComponent<iTween>());

		iTween.MoveTo(panelMsg.gameObject, iTween.Hash("y", 2f, "time", 2, "delay", .1,
                 "easetype", iTween.EaseType.easeOutQuint));

		iTween.MoveTo(GoalText.gameObject, iTween.Hash("y", 2f, "time", 2, "delay", .1,
                 "easetype", iTween.EaseType.easeOutQuint));
		
		iTween.MoveTo(jelly1.gameObject, iTween.Hash("y", 2f, "time", 2, "delay", .1,
                 "easetype", iTween.EaseType.easeOutQuint));
		
		iTween.MoveTo(jelly2.gameObject, iTween.Hash("y", 2f, "time", 2, "delay", .1,
                 "easetype", iTween.EaseType.easeOutQuint));
		
		iTween.MoveTo(jelly3.gameObject, iTween.Hash("y", 2f, "time", 2, "delay", .1,
                 "easetype", iTween.EaseType.easeOutQuint));
		
		iTween.MoveTo(jelly4.gameObject, iTween.Hash("y", 2f, "time", 2, "delay", .1,
                 "easetype", iTween.EaseType.easeOutQuint));
	}
	// Update is called once per frame
	void Update () {
	
	}
	
	void GuiTextureSizer(GUITexture GUITextureName, float GUITextureWidth, float GUITextureHeight)
{

   // Resets the inset origin to 0,0, so each texture is drawn from its transform position up and
   // to the right.
   GUITextureName.pixelInset = new Rect(0,0, Screen.width*(GUITextureWidth/GUIPageWidth), Screen.height*(GUITextureHeight/GUIPageHeight));

}


}
