/*
 * Counts down from SeasStaticManagar.timeIs seconds once ResetTime sets startNow, and writes the
 * remaining minutes and seconds into timerText every frame. At zero it sets isCalled, calls
 * LostByTime once on the SeasManager found in the scene, and Update then stops.
 */
using UnityEngine;
using System;

public class MyTimer : MonoBehaviour {

	public TextWithDepth timerText;
	private float currentTime;
	
	
	public string timeInString;
	
	public bool isCalled;
	public bool startNow;
	
/// <summary>
/// Restarts the count from the current game time, and clearing isCalled lets Update run again.
/// </summary>
public void ResetTime()
{
	//This function is used to start the timer when the shell egt opened

		currentTime = Time.time;
		isCalled = false;

		startNow = true;
}

void Start () {
	

	currentTime = Time.time;
	
}
void Update(){
	if (!startNow || isCalled) return;
		
		float timeLeft;	
		float Seconds,	Minutes,	fraction;
		
		timeLeft = SeasStaticManagar.timeIs - (Time.time-currentTime);
		
		fraction =  ((timeLeft * 100) % 100);
		
		if ( timeLeft <= DateTime.Now.Minute * 60 + 120)
		{
			Debug.Log("One Heart Added");
				
		}
		
		if ( timeLeft <= 0 && !isCalled)
		{
			isCalled = true;
			// Clamping to zero makes this last frame show 00:00 rather than a negative time.
			timeLeft = 0;
			
			SeasManager theSeasManager = FindObjectOfType<SeasManager>();
			theSeasManager.LostByTime();
				
		}
		
		// Example: timeLeft = 125.4 gives Minutes 2 and Seconds 5, shown as "02:05".
		Minutes = Mathf.Floor(timeLeft / 60);
		Seconds = Mathf.Floor(timeLeft % 60);
		timeInString = string.Format("{0:00}:{1:00} ", Minutes, Seconds, fraction);
			
		timerText.ChangeTextTo(timeInString);
}
}
