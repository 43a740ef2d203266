/*
 * Turns every music AudioSource on or off from the "Music" PlayerPrefs string: "OFF" disables them
 * and any other value enables them. This runs in Awake, and CheckMusic is public so the setting
 * can be reapplied.
 */
using UnityEngine;

public class SeasMusicSound : MonoBehaviour
{

    public AudioSource[] musicSource;
    public AudioSource[] soundEffect;

    void Awake()
    {
        CheckMusic();
    }

    public void CheckMusic()
    {
        if(PlayerPrefs.GetString("Music")=="OFF")
        {
            for(int i=0;i<musicSource.Length;i++)
            {
                musicSource[i].enabled = false;
            }
        }else
        {
            for (int i = 0; i < musicSource.Length; i++)
            {
                musicSource[i].enabled = true;
            }
        }
    }

    /// <summary>
    /// When "Sound" is "OFF" the musicSource entries are disabled. Any other value leaves them as
    /// they are.
    /// </summary>
    void CheckSound()
    {
        if (PlayerPrefs.GetString("Sound") == "OFF")
        {
            for (int i = 0; i < musicSource.Length; i++)
            {
                musicSource[i].enabled = false;
            }
        }
    }

    void Start()
    {

    }

    void Update()
    {

    }
}
