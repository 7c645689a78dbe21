using UnityEngine;

public class Ingame : MonoBehaviour {
	public static int mylevelNo=0;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnGUI ()
	{	
		// Rects are in screen pixels, giving two 100x100 buttons side by side 50 px apart.
		if (GUI.Button(new Rect(50,50,100,100), "LevelFail")) {
			Application.LoadLevel("LevelFail");
		}
		if (GUI.Button(new Rect(200,50,100,100), "LevelComplete")) {
				Application.LoadLevel("LevelComplete");
		}

	}

}
