using UnityEngine;
using System;

/// <summary>
/// Counts down SeasStaticManagar.timeIs seconds from the last reset and calls LostByTime once when
/// the time reaches zero.
/// </summary>
public class MyTimer : MonoBehaviour {

	public TextWithDepth timerText;
	private float currentTime;
	
	
	public string timeInString;
	
	public bool isCalled;
	public bool startNow;
	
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
		
		float b;	
		float Seconds,	Minutes,	aa;
		
		b = SeasStaticManagar.timeIs - (Time.time-currentTime);
		
		aa =  ((b * 100) % 100);
		
		if ( b <= DateTime.Now.Minute * 60 + 120)
		{
			Debug.Log("One Heart Added");
				
		}
		
		if ( b <= 0 && !isCalled)
		{
			isCalled = true;
			b = 0;
			
			SeasManager NewVar = FindObjectOfType<SeasManager>();
			NewVar.LostByTime();
				
		}
		
		// Example: b = 125.4 gives Minutes 2 and Seconds 5, shown as "02:05".
		Minutes = Mathf.Floor(b / 60);
		Seconds = Mathf.Floor(b % 60);
		timeInString = string.Format("{0:00}:{1:00} ", Minutes, Seconds, aa);
			
		timerText.ChangeTextTo(timeInString);
}
}
