/*
 * Static string fields hold the storage key names for score, vehicle unlocks, level progress and
 * ad removal, so every user reads and writes the same keys.
 */
using UnityEngine;

public static class GameEnums 
{
	public static string Score="Scoredata";
	/// <summary>
	/// The key's number is one lower than the field's: Bike2UnLocked uses "bike1data".
	/// </summary>
	public static string Bike2UnLocked = "bike1data";
	public static string Bike3UnLocked = "bike2data";
	public static string Bike4UnLocked = "bike3data";
	public static string Bike5UnLocked = "bike4data";
	public static string Bike6UnLocked = "bike5data";
	public static string Truck1unlocked = "truck1details";
	public static string Truck2unlocked = "truck2details";
	public static string Truck3unlocked = "truck3details";
	public static string Truck4unlocked = "truck4details";
	public static string Truck5unlocked = "truck5details";
	public static string TotalUnlockedLevs = "allleveldata";
	public static string NoAdsDone = "noadsdata";
	public static string LevelsUnlocked = "checklevlnumber";
}
