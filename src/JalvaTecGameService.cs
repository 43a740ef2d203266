/*
 * Wraps Google Play Games through Unity's Social API: Start activates the Play Games platform, and
 * the public methods sign in, open the achievement and leaderboard screens, submit a score and
 * report achievements. Score and achievement state come from PlayerPrefs rather than parameters,
 * so callers such as JalvaTecAdCaller store values first and then invoke these methods by name.
 * Every result callback is empty, so success or failure is never acted on.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;

public class JalvaTecGameService : MonoBehaviour
{
	
		public static JalvaTecGameService instance;
		public static bool isSignG = false;
		string LB_1 = "YOUR_LEADERBOARD_ID";
		
		string ACH_1 = "YOUR_ACHIEVEMENT_ID_1";
		string ACH_2 = "YOUR_ACHIEVEMENT_ID_2";
		string ACH_3 = "YOUR_ACHIEVEMENT_ID_3";
		string ACH_4 = "YOUR_ACHIEVEMENT_ID_4";
		string ACH_5 = "YOUR_ACHIEVEMENT_ID_5";
		string ACH_6 = "YOUR_ACHIEVEMENT_ID_6";
		string ACH_7 = "YOUR_ACHIEVEMENT_ID_7";
		string ACH_8 = "YOUR_ACHIEVEMENT_ID_8";
		string ACH_9 = "YOUR_ACHIEVEMENT_ID_9";
		string ACH_10 = "YOUR_ACHIEVEMENT_ID_10";
		
			public void SignInWithGPS()
			{
				Social.localUser.Authenticate((bool success) =>
				{
				});
			}
		
		
		void Start()
		{
			instance = this;
			PlayGamesPlatform.DebugLogEnabled = true;
			// Activate makes Play Games the Social.Active platform, which the cast in
			// ShowLeaderBoard depends on, so it must run before that call.
			PlayGamesPlatform.Activate();
			
		}
		
		void Update()
		{
		}
		
		void OnDisable()
		{
		}
		
		
		
		public void ShowAchievement()
	{
			Social.localUser.Authenticate((bool success) =>
			{
			});
			if(Social.localUser.authenticated)
			{
				Social.ShowAchievementsUI();
			}else
			{
				Social.localUser.Authenticate((bool success) =>
				{
				});
			}		
	}
		
		public void ShowLeaderBoard()
	{
			// When the user is not signed in, this starts sign-in instead of showing the
			// leaderboard, and the caller must ask again afterwards.
			if(Social.localUser.authenticated)
			{
				((GooglePlayGames.PlayGamesPlatform) Social.Active).ShowLeaderboardUI(LB_1);
			}else
			{
				Social.localUser.Authenticate((bool success) =>
				{
				});
			}				
		}
		
		public void SubmitScore()
	{
			
			// Without an authenticated user the score is dropped, not queued.
			if(Social.localUser.authenticated)
			{
				Social.ReportScore(PlayerPrefs.GetInt("ScoreToSubmit"), LB_1, (bool success) => {
				});
			}			

	}
		
		public void UnlockAchievement()
	{
			
			// Each met condition reports 100 percent progress, which completes that achievement,
			// and every met condition is reported again on each call. For example, Level 25
			// reports ACH_5 and ACH_7 but not ACH_10.
			if(PlayerPrefs.GetInt("SharedOnFacebook") >= 1)
			{Social.ReportProgress(ACH_1, 100.0f, (bool success) => {
				});			}
			
			if(PlayerPrefs.GetInt("Matched3") >= 1)
			{Social.ReportProgress(ACH_2, 100.0f, (bool success) => {
				});			}
			
			if(PlayerPrefs.GetInt("InviteFB") >= 1)
			{Social.ReportProgress(ACH_3, 100.0f, (bool success) => {
				});			}
			
			if(PlayerPrefs.GetInt("Matched4") >= 1)
			{Social.ReportProgress(ACH_4, 100.0f, (bool success) => {
				});			}
			
			if(PlayerPrefs.GetInt("Level") >= 10)
			{Social.ReportProgress(ACH_5, 100.0f, (bool success) => {
				});			}
			
			if(PlayerPrefs.GetInt("CollectedJelly") >= 1)
			{
				Social.ReportProgress(ACH_6, 100.0f, (bool success) => {
				});			}
			
			if(PlayerPrefs.GetInt("Level") >= 20)
			{Social.ReportProgress(ACH_7, 100.0f, (bool success) => {
				});			}
			
			if(PlayerPrefs.GetInt("Booster3Used") >= 1)
			{Social.ReportProgress(ACH_8, 100.0f, (bool success) => {
				});			}
			
			if(PlayerPrefs.GetInt("Booster1Used") >= 1)
			{	Social.ReportProgress(ACH_9, 100.0f, (bool success) => {
			});			}
			
			if (PlayerPrefs.GetInt ("Level") >= 100) 
			{		Social.ReportProgress (ACH_10, 100.0f, (bool success) => {
		}
			);
				
		}		
	}		
}
