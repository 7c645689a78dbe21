// Stand-in for the ad, achievement and sign-in service: no ad is shown and nothing is sent. Ad
// requests and unlocked achievements are recorded and printed; the host raises the sign-in event.
using System.Collections.Generic;
using UnityEngine;

public class BribeviaAdsManager
{
	public static BribeviaAdsManager Instance = new BribeviaReadXML();
	public static System.Action<string> authenticationSucceededEvent;
	public List<GameState> adRequests = new List<GameState>();

	public void ShowAd(GameState state)
	{
		adRequests.Add(state);
		Debug.Log("[ad] requested for " + state + ", none shown");
	}
}

public class BribeviaReadXML : BribeviaAdsManager
{
	public List<string> achievements = new List<string>();

	public void UnlockAchievement(string id)
	{
		achievements.Add(id);
		Debug.Log("[achievement] " + id);
	}
}

public static class LoadXML
{
	public static bool ForMobile;
}
