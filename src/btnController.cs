using UnityEngine;

public class btnController : MonoBehaviour
{
	
	public string next; // To know which button was clicked
	
	private int indexVal; //Clicked button.
	
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	
	//Send message to a tag 
	
	void OnMouseDown()
	{
		// Only "fbtn" steps the menu page back by one; any other value steps it forward by one.
		if(next=="fbtn")
		{
			GameObject.FindWithTag("MenuPage").SendMessage("IndexValue",-1);
		}
		else
		{
			GameObject.FindWithTag("MenuPage").SendMessage("IndexValue",1);
		}
		
	}
}
