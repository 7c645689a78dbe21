using UnityEngine;

/// <summary>
/// Shows the status word on this object's TextMesh, blank at start.
/// </summary>
public class Text3dManager : MonoBehaviour {
	
	public GameObject text3d;

	// Use this for initialization
	void Start () {
		
		GetComponent<TextMesh>().text = "";
		
	}
	
	// Update is called once per frame
	void Update () {
	
		
		
	}
	
	
	// for greate status
	void GreateStatus ()
		{

				GetComponent<TextMesh>().text = "Great";
		}
		
	
	
	void GoalStatus ()
		{
		}
	
	// The level target message, or string.Empty to clear it.
	void targetSGuiText (string s)
		{
				GetComponent<TextMesh>().text = s;
		}
}
