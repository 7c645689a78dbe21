/*
 * Splash screen. It fades one object to transparent over 1.5 s, fades the logo in from transparent
 * after 2 s, spins this object, and cycles dots on the loading text.
 */
using UnityEngine;


public class BribeviaLoading : MonoBehaviour {
	
	public GameObject timuzlogo;
	public GameObject plystore;
	public TextMesh loadingTxt;
	// Use this for initialization
	
	void Awake () {
	
		loadingTxt.text = "Loading.";
		
		iTween.FadeTo(plystore,iTween.Hash("a",0,"time",1.5,"delay",0));
		iTween.FadeFrom(timuzlogo,iTween.Hash("a",0,"time",2,"delay",2));
		// Adds a dot every 0.5 s, starting after 1 s.
		InvokeRepeating("loadingprogress",1,0.5f);
	}
	
	// Update is called once per frame
	void Update () {
		
		// Turns 3 degrees per frame, so the spin speed depends on frame rate.
		transform.Rotate(Vector3.back *3);
	
	}
	
	void loadingprogress ()
		{
			loadingTxt.text += ".";
			
			// "Loading." has 8 characters, so the text runs one, two then three dots before it
			// resets.
			if(loadingTxt.text.Length > 10)
				loadingTxt.text = "Loading.";			
		}
	
}
