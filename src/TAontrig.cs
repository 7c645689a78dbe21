using UnityEngine;

public class TAontrig : MonoBehaviour {
	public int mask;
	public int time;
	public string outOf;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(){
		// An outOf value of exactly "outOf" turns the trigger into a no-op.
		if (outOf == "outOf") return;
		Instantiate (Resources.Load ("sparkEffect"), transform.position,transform.rotation);
		// The score is sent before the time, and both calls need an object tagged GameManager in
		// the scene.
		GameObject.FindWithTag ("GameManager").SendMessage ("TAttack", mask);
		GameObject.FindWithTag ("GameManager").SendMessage ("TATime", time);

	}
}
