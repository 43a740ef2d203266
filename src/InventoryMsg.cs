/*
 * Shows a goal message. Three GUITextures are sized to the screen, slide into view, stay for about
 * 3 s and then slide up out of view.
 */
using UnityEngine;
using System.Collections;

public class InventoryMsg : MonoBehaviour {
    public GUITexture panelMsg;
    public GUITexture GoalText;
    public GUITexture inventroyType;
    float GUIPageWidth = 800;
    float GUIPageHeight = 1280;
	// Use this for initialization
	void Start () {
        // Sizes are measured against an 800 by 1280 layout, so the panel spans the full screen
        // width and 409/1280 of its height.
        GuiTextureSizer(panelMsg, 800, 409);
        GuiTextureSizer(GoalText, 283, 72);
        GuiTextureSizer(inventroyType, 128, 128);
        StartCoroutine(AnimateIt());
    }
    IEnumerator AnimateIt()
    {
        // GUITexture positions are in viewport units, so these y values place the pieces between
        // 40% and 52.5% of the way up the screen.
        iTween.MoveTo(panelMsg.gameObject, iTween.Hash("y", 0.4f, "time", 1, "delay", 0.1, "easetype", "easeOutQuint"));
        iTween.MoveTo(GoalText.gameObject, iTween.Hash("y", 0.525f, "time", 1, "delay", 0.1, "easetype", "easeOutQuint"));
        iTween.MoveTo(inventroyType.gameObject, iTween.Hash("y", 0.43f, "time", 1, "delay", 0.1, "easetype", "easeOutQuint"));
        yield return new WaitForSeconds(3f);
        // Removes any iTween component left on these two objects before the exit moves are added.
        if (panelMsg.GetComponent<iTween>())
        {
            Destroy(panelMsg.GetComponent<iTween>());
        }
        if (GoalText.GetComponent<iTween>())
        {
            Destroy(GoalText.GetComponent<iTween>());
        }
        // y 2 is above the top of the viewport, so the pieces leave the screen over 2 s.
        iTween.MoveTo(panelMsg.gameObject, iTween.Hash("y", 2f, "time", 2, "delay", 0.1, "easetype", "easeOutQuint"));
        iTween.MoveTo(GoalText.gameObject, iTween.Hash("y", 2f, "time", 2, "delay", 0.1, "easetype", "easeOutQuint"));
        iTween.MoveTo(inventroyType.gameObject, iTween.Hash("y", 2f, "time", 2, "delay", 0.1, "easetype", "easeOutQuint"));
    }
	
	// Update is called once per frame
	void Update () {
	
	}
    void GuiTextureSizer(GUITexture GUITextureName, float GUITextureWidth, float GUITextureHeight)
    {
        GUITextureName.pixelInset = new Rect(0, 0,
        Screen.width * (GUITextureWidth / GUIPageWidth),
        Screen.height * (GUITextureHeight / GUIPageHeight));

    }
}
