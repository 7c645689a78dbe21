using UnityEngine;

/// <summary>
/// The GoalKeeper's animations, sent by goalKeeperAI on its parent.
/// </summary>
public class goalKeeperAnim : MonoBehaviour {
	
	public string firstState = "idle";
	Animator animator;
	string[] saves = {"rightJump", "leftJump", "frontJump"};
	
	void Start () {
		animator = GetComponent<Animator>();
	}
	
	void AnimationCont (string s) {
		animator.Play(s);
	}
	
	void RandomAnim () {
		animator.Play(saves[Random.Range(0, saves.Length)]);
	}
	
	void ResetAnim () {
		animator.Play(firstState);
	}
}
