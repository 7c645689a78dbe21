/*
 * Holds shared string keys for bike unlocks and ad removal. The component does nothing itself.
 */
using UnityEngine;

public class gameEnum : MonoBehaviour {
		
	
	public static string Bike2UnLocked = "Bike2buy";
	public static string Bike3UnLocked = "Bike3buy";
	public static string Bike4UnLocked = "Bike4buy";
	public static string Bike5UnLocked = "Bike5buy";
	
	public static string NoAds = "NoAds";
	
	// Use this for initialization
	void Start () {
		
		
		
	}

}
