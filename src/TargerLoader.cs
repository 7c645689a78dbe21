/*
 * Spawns a target prefab from Resources for the mode LevelManager reports at start.
 */
using UnityEngine;

public class TargerLoader : MonoBehaviour {
	public static TargerLoader instance;
	int randomGen;
	GameObject targetObject;
	// Use this for initialization
	void Start () {
		instance = this;
		LoadTarget (LevelManager.instance.getMode());
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void LoadTarget(int n){
		Debug.Log ("Loaded Target");
		switch (n) {
		case 1:
			// Integer Random.Range excludes its upper bound, so this loads targetPlane1 through
			// targetPlane5.
			targetObject = Instantiate (Resources.Load ("targetPlane"+Random.Range(1,6))) as GameObject;

			Debug.Log(targetObject.name);
			break;
		case 2:
			targetObject = Instantiate (Resources.Load ("targetCircle"))as GameObject;
			break;
		case 3:

			break;
		}
	}
}
