/*
 * Sets up the play-area HUD when the scene starts, based on the mode that LevelManager reports.
 * Mode 3 runs a timed countdown: four coroutines start together and wait 0, 1, 2 and 3 seconds
 * before each one instantiates its texture resource, so the textures appear in sequence. The first
 * turns swiping off on the lookAtPos object. The last tells GameManager to StartTA and then turns
 * swiping back on. Modes 1 and 2 pass the level string to loadLevelableGui.
 */
using UnityEngine;
using System.Collections;


public class PlayAreaGUICon : MonoBehaviour
{
	private int time;
	private float timeLimit;
	Vector3 levelGuiPos = new Vector3(-0.12f, 0, 0);
	bool loadedTexture = false;
	
	//references to GUI
	GUITexture levelGui;
	GUITexture scoreGui;
	GUITexture ballGui;
	GUITexture blanStrep;
	GUITexture highScoreGui;
	GUITexture readyGuis;
	GUITexture ballLeftGui;
	GUITexture hscoreGui;
	
	// Use this for initialization
	void Start()
	{
		string s = LevelManager.instance.getLevel();
		int i = LevelManager.instance.getMode ();
		// Modes 1 and 2 share the same handling, and any other mode value matches no case, so no
		// GUI is set up.
		switch (i) {
								case 1:
										loadLevelableGui (s);
										break;
								case 2:
										loadLevelableGui (s);
										break;
								case 3:
										LoadTimeAttackGui ();
										break;
		}
	}
	
	void LoadTimeAttackGui()
	{
		// All four coroutines start in the same frame. Their order comes only from the different
		// waits inside each one, not from one starting the next.
		StartCoroutine ("Gui1");
		StartCoroutine ("Gui2");
		StartCoroutine ("Gui3");
		StartCoroutine ("GuiGo");
	}
	
	IEnumerator Gui1()
	{
		yield return new WaitForSeconds(0);
		GameObject.FindWithTag ("lookAtPos").SendMessage ("AllowSwipe", false); 
		// Each step overwrites readyGuis, so once GuiGo has run it refers only to the last texture
		// created.
		readyGuis =  Instantiate(Resources.Load("Gui1")) as GUITexture;
	}
	
	IEnumerator Gui2()
	{
		yield return new WaitForSeconds(1);
		readyGuis =  Instantiate(Resources.Load("Gui2")) as GUITexture;
	}
	
	IEnumerator Gui3()
	{
		yield return new WaitForSeconds(2);
		readyGuis =  Instantiate(Resources.Load("Gui3")) as GUITexture;
	}
	
	IEnumerator GuiGo()
	{
		yield return new WaitForSeconds(3);
		readyGuis =  Instantiate(Resources.Load("GuiGo")) as GUITexture;
		// GameManager is told to start in the same frame the final texture appears, before swiping
		// is turned back on.
		GameObject.FindWithTag ("GameManager").SendMessage ("StartTA");
		GameObject.FindWithTag ("lookAtPos").SendMessage ("AllowSwipe", true);
	}
	
	void loadLevelableGui(string s)
	{
		switch (s) 
		{
			case "1":
				break;
			case "2":
				break;
			case "3":
				break;
			case "4":
				break;
			case "5":
				break;
		}   
	}
	
	// Update is called once per frame
	void Update() {
	}
}
