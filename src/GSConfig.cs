/*
 * Holds leaderboard and achievement ids and a sign-in flag, and unlocks achievements from saved
 * progress. Start subscribes to BribeviaAdsManager's authentication success event, and the handler
 * sets isSignG. checkAchievments reads saved scores and ball flags from PlayerPrefs and asks the
 * manager instance, cast to BribeviaReadXML, to unlock each achievement whose condition holds.
 */
using UnityEngine;

public class GSConfig : MonoBehaviour {
	/// <summary>
	/// Stays false until the authentication event fires after this component's Start, and nothing
	/// here sets it back.
	/// </summary>
	public static bool isSignG;
	//Leaderboards
	//The leaderboards' services ids or ids:

	public static string LB_1 = "YOUR_LEADERBOARD_ID_1";
	//Achievements
	//The achievements' services ids or ids:
	public static string ACH_1 = "YOUR_ACHIEVEMENT_ID_1";
	public static string ACH_2 = "YOUR_ACHIEVEMENT_ID_2";
	public static string ACH_3 = "YOUR_ACHIEVEMENT_ID_3";
	public static string ACH_4 = "YOUR_ACHIEVEMENT_ID_4";
	public static string ACH_5 = "YOUR_ACHIEVEMENT_ID_5";
	public static string ACH_6 = "YOUR_ACHIEVEMENT_ID_6";
	public static string ACH_7 = "YOUR_ACHIEVEMENT_ID_7";
	public static string ACH_8 = "YOUR_ACHIEVEMENT_ID_8";
	public static string ACH_9 = "YOUR_ACHIEVEMENT_ID_9";
	public static string ACH_10 = "YOUR_ACHIEVEMENT_ID_10";

	// Use this for initialization
	void Start () {
		// A success raised before this component's Start runs is not seen, so isSignG stays false.
		BribeviaAdsManager.authenticationSucceededEvent += authenticationSucceededEvent;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	private void authenticationSucceededEvent( string param ) {
		
		isSignG = true;
	}
	
	
	public static void checkAchievments()
	{
		// Off mobile, the method does nothing.
		if(LoadXML.ForMobile)
		{
			// GetInt returns 0 for a key never saved, so on a fresh install no score condition
			// passes.
			if(PlayerPrefs.GetInt("HighScoreP")>=200)
				((BribeviaReadXML)BribeviaAdsManager.Instance).UnlockAchievement(ACH_1);
			
			if(PlayerPrefs.GetInt("ball2M1")==1)
				((BribeviaReadXML)BribeviaAdsManager.Instance).UnlockAchievement(ACH_2);
			if(PlayerPrefs.GetInt("ball3M1")==1)
				((BribeviaReadXML)BribeviaAdsManager.Instance).UnlockAchievement(ACH_3);
			if(PlayerPrefs.GetInt("ball4M1")==1)
				((BribeviaReadXML)BribeviaAdsManager.Instance).UnlockAchievement(ACH_4);
			if(PlayerPrefs.GetInt("ball5M1")==1)
				((BribeviaReadXML)BribeviaAdsManager.Instance).UnlockAchievement(ACH_5);
			if(PlayerPrefs.GetInt("HighScoreTA")>=1500)
				((BribeviaReadXML)BribeviaAdsManager.Instance).UnlockAchievement(ACH_6);
			// The score checks add up: a HighScoreP of 6000 unlocks ACH_1, ACH_7 and ACH_8 but not
			// ACH_9.
			if(PlayerPrefs.GetInt("HighScoreP")>=1000)
				((BribeviaReadXML)BribeviaAdsManager.Instance).UnlockAchievement(ACH_7);
			if(PlayerPrefs.GetInt("HighScoreP")>=5000)
				((BribeviaReadXML)BribeviaAdsManager.Instance).UnlockAchievement(ACH_8);
			if(PlayerPrefs.GetInt("HighScoreP")>=10000)
				((BribeviaReadXML)BribeviaAdsManager.Instance).UnlockAchievement(ACH_9);
			// Both ball5M1 and ball5M2 must equal 1.
			if(PlayerPrefs.GetInt("ball5M1")==1 && PlayerPrefs.GetInt("ball5M2")==1)
				((BribeviaReadXML)BribeviaAdsManager.Instance).UnlockAchievement(ACH_10);
		}
	}
}
