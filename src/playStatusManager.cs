/*
 * Shows a status pop-up for shot results. StMessage maps GameManager's messages to Status, or
 * forwards level target text. Status loads a prefab from Resources, plays a sound, then locks out
 * further pop-ups for 0.5 s through statusRunning and StatusReset.
 */
using UnityEngine;
using System.Collections;

public class playStatusManager : MonoBehaviour {
	
	bool statusRunning;
	
	// Use this for initialization
	void Start () {
	
		
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	void Status (string s) 
		{
			
				// A status that arrives during the lockout is dropped, not queued.
				if (!statusRunning) 
					{
						switch (s)
							{
				case "GreateStatus" :
					
								Instantiate(Resources.Load("greatStGui"));
				
			GameObject.FindWithTag("SoundManager").SendMessage("PlaySounds", "hScoreSound");
					
				break;
		
				case "AwasomeStatus" :
				 
				// Shows nothing, yet still starts the lockout below.
				break;
				
				case "GoalStatus" :
					
									Instantiate(Resources.Load("goalStGui"));
				
			GameObject.FindWithTag("SoundManager").SendMessage("PlaySounds", "lScoreSound");
				 	
				break;	
				
				case "Missed" :
					
								Instantiate(Resources.Load("missStGui"));
		
						GameObject.FindWithTag("SoundManager").SendMessage("PlaySounds", "missSound");	
    				
				break;
					}
				
					// Set even for an unknown string, so every call outside the lockout starts a
					// new 0.5 s wait.
					statusRunning = true;	
					StartCoroutine("StatusReset");
				
				}
			
		}
	
	/// <summary>
	/// GameManager's status messages: the pop-ups go to Status, the level target messages to the
	/// object tagged GuiText.
	/// </summary>
	void StMessage (string s)
		{
			switch (s)
				{
				case "GreatGui" :
					Status("GreateStatus");
					break;
				case "GoalGui" :
					Status("GoalStatus");
					break;
				case "MissGui" :
					Status("Missed");
					break;
				default :
					// Target messages skip Status, so the pop-up lockout never blocks them.
					GameObject.FindWithTag("GuiText").SendMessage("targetSGuiText", s);
					break;
				}
		}
	
	IEnumerator StatusReset ()
		{
			yield return new WaitForSeconds(0.5f);
			statusRunning = false;
		}
	
}
