/*
 * Sizes two GUITextures to the screen, then slides them in and back out. The panel and goal text
 * rise to their resting heights over one second, stay for about two, then move to y 2, above the
 * visible screen, over two seconds.
 */
using UnityEngine;
using System.Collections;

public class GoalMsg : MonoBehaviour
{
	public GUITexture panelMsg;
	public GUITexture GoalText;
	
	private float GUIPageWidth=800.0f;
	private float GUIPageHeight=1280.0f;
	
	void Start()
	{
		
		GuiTextureSizer(panelMsg,800.0f, 409.0f);
		GuiTextureSizer(GoalText,350.0f, 65.0f);
		StartCoroutine(AnimateIt());
	}
	
	IEnumerator AnimateIt()
	{
		
		iTween.MoveTo(panelMsg.gameObject,iTween.Hash("y",0.4f, "time", 1, "delay", 0.1, "easetype", "easeOutQuint"));
		
		iTween.MoveTo(GoalText.gameObject,iTween.Hash("y",0.51f, "time", 1, "delay", 0.1, "easetype", "easeOutQuint"));
		
		yield return new WaitForSeconds(2f);
		
		// Removes any iTween still attached so the exit move does not run against the entry move.
		if (panelMsg.GetComponent<iTween> ()) {
			Destroy (panelMsg.GetComponent<iTween> ());
		}
		if(GoalText.GetComponent<iTween>()){
			Destroy(GoalText.GetComponent<iTween>());
		}
		
		iTween.MoveTo(panelMsg.gameObject,iTween.Hash("y",2f, "time", 2, "delay", 0.1, "easetype", "easeOutQuint"));
		
		iTween.MoveTo(GoalText.gameObject,iTween.Hash("y",2f, "time", 2, "delay", 0.1, "easetype", "easeOutQuint"));
		
		
	}
	
	void Update () 
	{
		
	}  
	
	
	private  void GuiTextureSizer(GUITexture GUITextureName,float GUITextureWidth, float GUITextureHeight)
	{
		// Scales a size given for an 800 by 1280 layout to the screen; for example, 800 by 409 on
		// a 1080 by 1920 screen gives 1080 by 613.5.
		GUITextureName.pixelInset=new Rect(0f,0f,Screen.width*(GUITextureWidth/GUIPageWidth),Screen.height*(GUITextureHeight/GUIPageHeight));
	}
}
