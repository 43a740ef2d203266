using UnityEngine;
using System.Collections;
using System;

/// <summary>
/// Refills lives: one life per 300 s while "HeartBar" is below 5. The start of each wait is stored
/// in PlayerPrefs, one field per date part.
/// </summary>
public class HeartManager : MonoBehaviour
{

    public GUIText timeTExt;


    private float currentTime;
    private DateTime thisTime;
    /// <summary>
    /// Static, so it is shared by all instances and kept across scene loads.
    /// </summary>
    public static int lifes;
    float time;
    bool isAdding;

    float timeRemaning;

    // Use this for initialization
    void Start()
    {
        timeTExt = GetComponent<GUIText>();

        currentTime = Time.time;
        CheckDate();
    }
    /// <summary>
    /// Stores now as the start of the next wait, with a five-minute wait length.
    /// </summary>
    void SetLifeTime()
    {

        PlayerPrefs.SetInt("Day", System.DateTime.Now.Day);

        PlayerPrefs.SetInt("Year", System.DateTime.Now.Year);
        PlayerPrefs.SetInt("Month", System.DateTime.Now.Month);
        PlayerPrefs.SetInt("Hour", System.DateTime.Now.Hour);
        PlayerPrefs.SetInt("Minute", System.DateTime.Now.Minute);
        PlayerPrefs.SetInt("Second", System.DateTime.Now.Second);
        PlayerPrefs.SetInt("MinuteToCheck", 5);


    }
    void AddLife()
    {

    }

    /// <summary>
    /// A later year, month, day or hour passes the checks of the parts below it, so a wait stored
    /// on 31 December still counts on 1 January. Example: stored 10:58 and now 11:02 passes the
    /// hour check but takes the nMinute &lt; pMinute path.
    /// </summary>
    void CheckDate()
    {

        if (lifes < 5)
        {
            if (System.DateTime.Now.Year >= PlayerPrefs.GetInt("Year"))
            {
                if (System.DateTime.Now.Year > PlayerPrefs.GetInt("Year") || System.DateTime.Now.Month >= PlayerPrefs.GetInt("Month"))
                {
                    if (System.DateTime.Now.Year > PlayerPrefs.GetInt("Year") || System.DateTime.Now.Month > PlayerPrefs.GetInt("Month") || System.DateTime.Now.Day >= PlayerPrefs.GetInt("Day"))
                    {
                        if (System.DateTime.Now.Year > PlayerPrefs.GetInt("Year") || System.DateTime.Now.Month > PlayerPrefs.GetInt("Month") || System.DateTime.Now.Day > PlayerPrefs.GetInt("Day") || System.DateTime.Now.Hour >= PlayerPrefs.GetInt("Hour"))
                        {
                            int pMinute = PlayerPrefs.GetInt("Minute");
                            int nMinute = System.DateTime.Now.Minute;

                            if (nMinute >= pMinute)
                            {
                                // Seconds left in the wait. Stored minute 12 and now 14 give 300 -
                                // 2*60 = 180.
                                timeRemaning = (300 - ((System.DateTime.Now.Minute - PlayerPrefs.GetInt("Minute")) * 60));

                                int minutesPassed = System.DateTime.Now.Minute - PlayerPrefs.GetInt("Minute");
                                int otherMinute = PlayerPrefs.GetInt("MinuteToCheck");

                                Debug.Log(minutesPassed + "Getm");
                                Debug.Log(otherMinute + "Minute To check");
                                Debug.Log(System.DateTime.Now.Minute + "Now Minute");
                                
                                 if ( minutesPassed >=otherMinute)
                                {
                                    Debug.Log("Can Be Added Here");
                                    currentTime = Time.time;


                                }
                                else
                                {
                                    // Example: stored minute 12 gives -48.
                                    int negMinute = PlayerPrefs.GetInt("Minute") - 60;
                                    if (negMinute >= otherMinute)
                                    {
                                        Debug.Log("Can Be Added Here The Negative One");
                                    }
                                }

                            }
                            else
                            {
                                Debug.Log("Now Minute"+System.DateTime.Now.Minute);
                                Debug.Log("PRefMinute"+PlayerPrefs.GetInt("Minute"));
                                Debug.Log("Something Confusing");
                            }
                            if (nMinute < pMinute)
                            {
                                // Example: stored minute 58 and now 2 give 300 - 4*60 = 60.
                                timeRemaning = (300 - ((System.DateTime.Now.Minute - (PlayerPrefs.GetInt("Minute") - 60)) * 60));

                            }
                        }
                    }
                }

            }
            else
            {
                Debug.Log("You Making Us Fool");
                StartOnScreenLiveProcess();
            }
        }


    }
    void StartOnScreenLiveProcess()
    {

    }

    /// <summary>
    /// Adds one life after 0.1 s. A new wait is stored, and the countdown restarts from it, only
    /// while the count is still below 5.
    /// </summary>
    IEnumerator AddOneAndCheckForOther()
    {
        yield return new WaitForSeconds(0.1f);
        PlayerPrefs.SetInt("HeartBar", PlayerPrefs.GetInt("HeartBar") + 1);
        if (PlayerPrefs.GetInt("HeartBar") < 5)
        {
            SetLifeTime();
            currentTime = Time.time;
            CheckDate();
        }
        isAdding = false;
    }

    // Update is called once per frame
    void Update()
    {
        if(PlayerPrefs.GetInt("HeartBar") < 5)
        {
            // Counts down from timeRemaning by the seconds since currentTime.
            float t = timeRemaning - (Time.time - currentTime);
            Debug.Log(timeRemaning);
            // Seconds counted since currentTime, compared with the seconds that were left, so the
            // life comes when the label reaches 0.
            time = Time.time - currentTime;

            float minutes = Mathf.Floor(t / 60);
            float seconds = Mathf.Floor(t % 60);
            float fraction = (t * 100) % 100;
            // update the label value
            if (time >= timeRemaning)
            {
                // isAdding is cleared once the added life is saved, so one life is added at a time.
                if (!isAdding)
                {
                    isAdding = true;
                    StartCoroutine(AddOneAndCheckForOther());
                    Debug.Log("One Heart Added");

                }
            }

            // The label changes only while t is positive. Otherwise it keeps its last text.
            if (t > 0)
            {
                timeTExt.text = string.Format("{0:00} : {1:00}  ", minutes, seconds);
            }
        }
        else
        {
            // At 5 or more lives the label shows the count instead of a time.
            timeTExt.text = PlayerPrefs.GetInt("HeartBar") + "";
        }
            
        
    }
}
