using UnityEngine;
using System.Collections;

public class goalOntri : MonoBehaviour {
	
	
	bool isEnter;
	
	// Use this for initialization
	void Start () {
	
		isEnter = false;
}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Only colliders tagged "lookAtPos" score, and only once per 1.5 seconds while isEnter is set.
	/// </summary>
	void OnTriggerEnter(Collider col) 
		{
			if(!isEnter) 
				{
					if(col.gameObject.tag == "lookAtPos") 
						{
							
							// GameManager adds 40 to the 80 in modes 1 and 3, and gives 60 in mode 2.
							GameObject.FindWithTag("GameManager").SendMessage("ScoreForGoal" , 80);
					
								isEnter = true;
							
							StartCoroutine("reSetIsEnter");
						}
				}
		}
	
	
	
	IEnumerator reSetIsEnter () 
		{
			
			yield return new WaitForSeconds(1.5f);
			
				isEnter = false;
			
			
		}
	
}
