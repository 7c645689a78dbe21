using UnityEngine;

public class targetOnTri : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// The target scores once and is destroyed, so it cannot be hit again.
	/// </summary>
	void OnTriggerEnter () {
		
Instantiate(Resources.Load("sparkEffect"), transform.position, transform.rotation);
				
		GameObject.FindWithTag("GameManager").SendMessage("Score");
		
		Destroy(gameObject);	
		
	}
}
