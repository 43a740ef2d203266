/*
 * Shows a level-complete banner and its text as two GUITextures. Both are sized to the screen
 * relative to an 800 by 1280 reference page. They slide to just below mid-screen, stay for 2
 * seconds, then slide up past the top.
 */
using System.Collections;
using UnityEngine;

public class LevelCompleteMsg : MonoBehaviour
{
    public GUITexture levelPopMsg;
    public GUITexture levelText;

    private float GUIPageWidth = 800;
    private float GUIPageHeight = 1280;


    // Use this for initialization
    void Start()
    {
        //For setting sizes with different resolutions
        GuiTextureSizer(levelPopMsg, 800, 409);
        GuiTextureSizer(levelText, 475, 159);

        //Move pos
        StartCoroutine(AnimateIt());
    }


    IEnumerator AnimateIt()
    {

        iTween.MoveTo(levelPopMsg.gameObject, iTween.Hash("y", 0.4f, "time", 1, "delay", 0.1, "easetype", "easeOutQuint"));
        iTween.MoveTo(levelText.gameObject, iTween.Hash("y", 0.43f, "time", 1, "delay", 0.1, "easetype", "easeOutQuint"));

        yield return new WaitForSeconds(2);

        // The entry tweens are destroyed before the exit moves start, so two MoveTo tweens never
        // drive the same object at once.
        if (levelPopMsg.GetComponent<iTween>())
        {
            Destroy(levelPopMsg.GetComponent<iTween>());

        }
        if (levelText.GetComponent<iTween>())
        {
            Destroy(levelText.GetComponent<iTween>());

        }



        // y is in normalized screen space, so 2 is well above the top edge.
        iTween.MoveTo(levelPopMsg.gameObject, iTween.Hash("y", 2f, "time", 2, "delay", 0.1, "easetype", "easeOutQuint"));
        iTween.MoveTo(levelText.gameObject, iTween.Hash("y", 2f, "time", 2, "delay", 0.1, "easetype", "easeOutQuint"));

    }
    // Update is called once per frame
    void Update()
    {

    }
    // Set new size of GUI element from original image dimensions and screen dimensions
    void GuiTextureSizer(GUITexture GUITextureName, float GUITextureWidth, float GUITextureHeight)
    {
        // Scales the source size by the screen-to-reference ratio, e.g. 475 by 159 on a 1080 by
        // 1920 screen gives 641.25 by 238.5 pixels. The lower-left corner sits at the object's
        // position.
        GUITextureName.pixelInset = new Rect(0, 0, Screen.width * (GUITextureWidth / GUIPageWidth), Screen.height * (GUITextureHeight / GUIPageHeight));
    }
}
