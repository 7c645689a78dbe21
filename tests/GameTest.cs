using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from a fresh engine and game state, with the host example's scenes and prefabs.
public abstract class GameTest
{
	protected GameTest()
	{
		Engine.Reset();
		LevelManager.mode = 1;
		LevelManager.level = LevelManager.score = LevelManager.preScore = null;
		GSConfig.isSignG = LoadXML.ForMobile = false;
		BribeviaAdsManager.Instance = new BribeviaReadXML();
		BribeviaAdsManager.authenticationSucceededEvent = null;
		Random.seed = 7;
		Host.Setup();
	}

	// Runs the host's commands and returns what the game printed meanwhile.
	protected static string Play(params string[] commands)
	{
		StringWriter output = new StringWriter();
		System.Console.SetOut(output);
		foreach (string command in commands) Host.Command(command);
		return output.ToString();
	}

	protected static string Menu(string button, params string[] prefs)
	{
		Play("scene Loading", "wait 0.1", "scene MenuSelection", "wait 0.1");
		foreach (string pref in prefs) Play("pref " + pref);
		return Play("click " + button, "wait 0.5");
	}

	// Opens Level1 in a mode and level, as a level-select screen would leave them.
	protected static string Level(int mode, string level, params string[] prefs)
	{
		Play("scene Loading", "wait 0.1");
		foreach (string pref in prefs) Play("pref " + pref);
		LevelManager.SetModes(mode);
		LevelManager.SetLevels(level);
		return Play("scene Level1", "wait 0.1");
	}

	protected static string Hud { get { return string.Join(" | ", GUI.drawn); } }
	protected static string Score { get { int i = GUI.drawn.IndexOf("HIGH SCORE"); return GUI.drawn[i < 0 ? 4 : i + 1]; } }
	protected static GameObject Ball { get { return GameObject.FindWithTag("lookAtPos"); } }
	protected static GameObject Obj(string name) { return Engine.objects.Find(go => go.name == name); }
	protected static string Scene { get { return Application.loadedLevelName; } }
}
