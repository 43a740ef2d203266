/*
 * Scales the top bar's textures to the screen and shows the saved gold and heart counts from
 * PlayerPrefs. UpdateText re-reads both counts after a purchase changes them.
 */
using UnityEngine;

public class GoldbarPanel : MonoBehaviour
{
    public GUITexture stifTop;
    public GUITexture heartStif;
    public GUITexture goldbarstif;
    public GUITexture heartPlus;
    public GUITexture goldBarplus;
    public GUIText heartText;
    public GUIText goldbartext;
    float GUIPageWidth = 800;
    float GUIPageHeight = 1280;
    // Use this for initialization
    void Start()
    {
        GuiTextureSizer(stifTop, 800, 133);
        GuiTextureSizer(heartStif, 313, 82);
        GuiTextureSizer(goldbarstif, 304, 78);
        GuiTextureSizer(heartPlus, 122, 122);
        GuiTextureSizer(goldBarplus, 122, 122);
        // Integer division: a 720-pixel-wide screen gives font size 51.
        heartText.fontSize = Screen.width/14;
        goldbartext.fontSize = Screen.width/14;
        goldbartext.text = PlayerPrefs.GetInt("GoldBar") + "";
        heartText.text = PlayerPrefs.GetInt("HeartBar") + "";
    }
    public void UpdateText()
    {
        goldbartext.text = PlayerPrefs.GetInt("GoldBar") + "";
        heartText.text = PlayerPrefs.GetInt("HeartBar") + "";
    }

    // Update is called once per frame
    void Update()
    {

    }

    void GuiTextureSizer(GUITexture GUITextureName, float GUITextureWidth, float GUITextureHeight)
    {
        // Width and height are scaled against an 800 by 1280 layout, so on a 720 by 1280 screen a
        // 313 by 82 texture becomes about 281.7 by 82 pixels.
        GUITextureName.pixelInset = new Rect(0, 0,
        Screen.width * (GUITextureWidth / GUIPageWidth),
        Screen.height * (GUITextureHeight / GUIPageHeight));

    }
}
