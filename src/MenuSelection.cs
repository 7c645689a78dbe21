/*
 * Draws a centred three-button menu with Unity's immediate-mode GUI. A click starts ButtonAction
 * by name, which waits briefly, stores a mode and level in LevelManager, then loads the "Level1"
 * scene. Every branch loads that same scene and differs only in the values passed to LevelManager.
 */
using UnityEngine;
using System.Collections;

public class MenuSelection : MonoBehaviour
{
	
	//call/add gui skin 
	public GUISkin guiSkin;
	
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	
	//method of the menu 
	void OnGUI()
	{
		// The skin must be set before any control is drawn for the buttons to use it.
		GUI.skin = guiSkin;
		
		//main group selection group coordinate
		GUI.BeginGroup(new Rect(Screen.width/2-60,Screen.height/2-60, Screen.width, Screen.height));
		
		//selection penalty 
		if(GUI.Button(new Rect(0, 0, 120f,40f),"PENALTY"))
		{
			StartCoroutine("ButtonAction","Mode1");
	
		}
		
		//selection free kick
		if(GUI.Button(new Rect(0, 85, 120f, 40),"FREE KICK"))
		{
			StartCoroutine("ButtonAction","Mode2");
		}
		//Time attack button
		if(GUI.Button(new Rect(90, 123, 120, 40),"Time Attackss"))
		{
			StartCoroutine("ButtonAction","Mode3");
		}
		
		GUI.EndGroup();
	}
	
	IEnumerator ButtonAction(string message)
	{
		// Uses scaled time, so with Time.timeScale at 0 this never resumes.
		yield return new WaitForSeconds(0.35f);
		if(message == "Mode1")
		{
			Debug.Log("Bugs Here M1");
			LevelManager.SetModes (1);
			LevelManager.SetLevels("1");
             Debug.Log("Mode1 Set");
             Application.LoadLevel("Level1");
		}
		
		if(message == "Mode2")
		{
			LevelManager.SetModes (2);
			LevelManager.SetLevels("1");
			 
            Debug.Log("Mode2 Set");
			Application.LoadLevel("Level1");
		}
		
		if(message=="Mode3")	//Time Attack
		{	
			LevelManager.SetModes(3);
			Debug.Log("TimeAttack");
			// Time attack passes a word instead of a level number.
			LevelManager.SetLevels("timeAttack");
			Application.LoadLevel("Level1");
		}
		

		// OnGUI never sends the LevelN messages; each sets mode 2 with level N.
		if(message=="Level1")
		{
			LevelManager.SetModes(2);
			LevelManager.SetLevels("1");
            Application.LoadLevel("Level1");
		}
		
		if(message=="Level2")
		{
			LevelManager.SetModes(2);
			LevelManager.SetLevels("2");
            Application.LoadLevel("Level1");
		}
		
		if(message=="Level3")
		{
			LevelManager.SetModes(2);
			LevelManager.SetLevels("3");
            Application.LoadLevel("Level1");
		}
		
		if(message=="Level4")
		{
			LevelManager.SetModes(2);
			LevelManager.SetLevels("4");
            Application.LoadLevel("Level1");
		}
		
		if(message=="Level5")
		{
			LevelManager.SetModes(2);
			LevelManager.SetLevels("5");
            Application.LoadLevel("Level1");
		}

	}
	
}
