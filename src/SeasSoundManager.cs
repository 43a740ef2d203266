/*
 * Plays sound effects from soundSorce by index, but only while the Sound preference is "ON".
 */
using System.Collections;
using UnityEngine;

public class SeasSoundManager : MonoBehaviour 
{
    public AudioSource[] soundSorce;

	// Use this for initialization
	void Start () 
    {
    }

    /// <summary>
    /// Every six seconds, plays clip 3 unless sound is off or a continue-help or level-failed page
    /// is open, then starts itself again.
    /// </summary>
    IEnumerator StartLaughingSound()
    {
        yield return new WaitForSeconds(6);
        if (PlayerPrefs.GetString("Sound") == "ON" && GameObject.Find("ContinueGameHelpPage(Clone)") == null && GameObject.Find("LevelFailed(Clone)") == null)
        {
           soundSorce[3].Play();
        }
        
        StartCoroutine(StartLaughingSound());
    }
    
    public void playSound(int val)
    {
        if (PlayerPrefs.GetString("Sound") == "ON")
        {
                soundSorce[val].Play();
        }

    }
	// Update is called once per frame
	void Update () 
    {

	}
}
