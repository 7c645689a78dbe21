/*
 * Places this object and three target prefabs at random positions chosen by GameManager's level
 * string, then slides the targets back and forth each frame on levels 3, 4 and 5. Start runs once
 * and fills target1 to target3. Update passes them to AnimateTarget, which reverses a per-target
 * speed whenever that target's x position reaches boundryLeft or boundryRight. Levels 2 and
 * timeAttack place targets but leave them still. Level 4 uses the targetP prefabs with fixed
 * scales, and the other levels use the targetC prefabs with random scales.
 */
using UnityEngine;

public class RanPosT : MonoBehaviour {
	/// <summary>
	/// World-x range the moving targets bounce within. AnimateTarget flips a target's speed once
	/// its x reaches either value.
	/// </summary>
	public float boundryRight = 1.0f;
	public float boundryLeft = -3.2f;
	private Vector2 XLimit;
	private Vector2 yLimit;
	GameObject target1;
	GameObject target2;
	GameObject target3;
	/// <summary>
	/// The speeds are signed, and the sign is the current direction. AnimateTarget negates them in
	/// place at the bounds, so these values change during play.
	/// </summary>
	public float speedt1 = 0.3f;
	public float speedt2 = 0.3f;
	public float speedt3 = 0.3f;
	public float speedt4 = 0.3f;
	public bool test = true;
	Quaternion tRot;

	// Use this for initialization
	void Start () {
		tRot = new Quaternion();
		// Each level check is a separate if. The strings all differ, so at most one block runs,
		// and a level matching none leaves all three targets null.
		if(GameManager.instance.Levels()=="3")
		{
			// Only x is random. The fixed y and z keep this object on the same row each time.
			transform.position = new Vector3(Random.Range(-3.1f, 0.45f), -0.8f, 5.1f);
			// Quaternion.Euler(0, 90, 90) turns the target so its local forward axis points along
			// world +x. That is what lets AnimateTarget move it sideways with Vector3.forward.
			target1 = Instantiate(Resources.Load("targetC1"), new Vector3(Random.Range(-2.5f, -1.66f), Random.Range(-1.0f, -1.2f), 5.1f), Quaternion.Euler(0, 90, 90)) as GameObject;
			// Dividing by a random factor in [0.8, 1.5] rescales the target. For example, a scale
			// of 1 becomes 1/0.8 = 1.25 at the low end or 1/1.5 ≈ 0.67 at the high end. target2
			// keeps its prefab scale.
			target1.transform.localScale = target1.transform.localScale /Random.Range(0.8f, 1.5f);
			Debug.Log (target1.transform.localScale);
			target2 = Instantiate(Resources.Load("targetC2"), new Vector3(Random.Range(-1.89f, 0.45f), Random.Range(-1.0f, -1.2f), 5.1f), Quaternion.Euler(0, 90, 90)) as GameObject;
			target3 = Instantiate(Resources.Load("targetC3"), new Vector3(Random.Range(-1.89f, 0.45f), Random.Range(-0.4f, -0.1f), 5.1f), Quaternion.Euler(0, 90, 90)) as GameObject;
			target3.transform.localScale = target3.transform.localScale /Random.Range(0.8f, 1.5f);
 		}
		if(GameManager.instance.Levels()=="2")
		{
			transform.position = new Vector3(Random.Range(-3.1f, 0.45f),-0.8f, 5.1f);
			// Same as level 3, except that target1's x range starts further left, at -3.1.
			target1 = Instantiate(Resources.Load("targetC1"), new Vector3(Random.Range(-3.1f, -1.66f),Random.Range(-1.0f, -1.2f), 5.1f),Quaternion.Euler(0,90,90)) as GameObject;
			target1.transform.localScale = target1.transform.localScale /Random.Range(0.8f, 1.5f);
			Debug.Log (target1.transform.localScale);
			target2 = Instantiate(Resources.Load("targetC2"), new Vector3(Random.Range(-1.89f, 0.45f), Random.Range(-1.0f, -1.2f), 5.1f),Quaternion.Euler(0,90,90)) as GameObject;
			target3 = Instantiate(Resources.Load("targetC3"), new Vector3(Random.Range(-1.89f, 0.45f), Random.Range(-0.4f, -0.1f), 5.1f),Quaternion.Euler(0,90,90)) as GameObject;
			target3.transform.localScale = target3.transform.localScale /Random.Range(0.8f, 1.5f);
		}
		if(GameManager.instance.Levels()=="4")
		{
			transform.position = new Vector3(Random.Range(-3.1f, 0.45f), -0.8f, 5.1f);
			target1 = Instantiate(Resources.Load("targetP1"), new Vector3(Random.Range(-2.5f, -1.66f), Random.Range(-1.0f, -1.2f), 5.1f), Quaternion.Euler(0, 90, 90)) as GameObject;
			// Level 4 sets absolute scales for target1 and target3 instead of dividing by a random
			// factor.
			target1.transform.localScale = new Vector3(1.3f, 1.3f, 1.3f);
			Debug.Log (target1.transform.localScale);
			// The right x limit for target2 and target3 here is 0.35 rather than 0.45.
			target2 = Instantiate(Resources.Load("targetP2"), new Vector3(Random.Range(-1.89f, 0.35f), Random.Range(-1.0f, -1.2f), 5.1f), Quaternion.Euler(0, 90, 90)) as GameObject;
			target3 = Instantiate(Resources.Load("targetP3"), new Vector3(Random.Range(-1.89f, 0.35f), Random.Range(-0.4f, -0.1f), 5.1f), Quaternion.Euler(0, 90, 90)) as GameObject;
			target3.transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
		}
		if(GameManager.instance.Levels()=="5")
		{
			transform.position = new Vector3(Random.Range(-3.1f, 0.45f), -0.8f, 5.1f);
			target1 = Instantiate(Resources.Load("targetC1"), new Vector3(Random.Range(-2.5f, -1.66f), Random.Range(-1.0f, -1.2f), 5.1f), Quaternion.Euler(0, 90, 90)) as GameObject;
			target1.transform.localScale = target1.transform.localScale / Random.Range(0.8f, 1.5f);
			Debug.Log (target1.transform.localScale);
			target2 = Instantiate(Resources.Load("targetC2"), new Vector3(Random.Range(-1.89f, 0.35f), Random.Range(-1.0f, -1.2f), 5.1f), Quaternion.Euler(0, 90, 90)) as GameObject;
			target3 = Instantiate(Resources.Load("targetC3"), new Vector3(Random.Range(-1.89f, 0.35f), Random.Range(-0.4f, -0.1f), 5.1f), Quaternion.Euler(0, 90, 90)) as GameObject;
			target3.transform.localScale = target3.transform.localScale /Random.Range(0.8f, 1.5f);
		}
		if(GameManager.instance.Levels()=="timeAttack")
		{
			transform.position = new Vector3(Random.Range(-3.1f, 0.45f), -0.8f, 5.1f);
			// The timeAttack placement uses the same ranges as level 2.
			target1 = Instantiate(Resources.Load("targetC1"), new Vector3(Random.Range(-3.1f, -1.66f), Random.Range(-1.0f, -1.2f), 5.1f), Quaternion.Euler(0, 90, 90)) as GameObject;
			target1.transform.localScale = target1.transform.localScale / Random.Range(0.8f, 1.5f);
			Debug.Log (target1.transform.localScale);
			target2 = Instantiate(Resources.Load("targetC2"), new Vector3(Random.Range(-1.89f, 0.45f), Random.Range(-1.0f, -1.2f), 5.1f), Quaternion.Euler(0, 90, 90)) as GameObject;
			target3 = Instantiate(Resources.Load("targetC3"), new Vector3(Random.Range(-1.89f, 0.45f), Random.Range(-0.4f, -0.1f), 5.1f), Quaternion.Euler(0, 90, 90)) as GameObject;
			target3.transform.localScale = target3.transform.localScale / Random.Range(0.8f, 1.5f);
		}
	}
	
	// Update is called once per frame
	void Update()
	{
		// Only these three levels animate, and Levels() may be called up to three times per frame.
		if (GameManager.instance.Levels() == "3" || GameManager.instance.Levels() == "4" || GameManager.instance.Levels() == "5")
		{
			AnimateTarget (target1, target2, target3);
        }   
    }
    /// <summary>
    /// Each target moves on its own and is skipped when null. Bounds are checked before moving, so
    /// a target can step slightly past a bound in one frame and reverses direction on the next.
    /// </summary>
    void AnimateTarget(GameObject t1, GameObject t2, GameObject t3)
	{
       
        // t2's direction is stored in speedt1 and t1's in speedt2, so those two speed fields are
        // paired crosswise with the targets.
        if(t2 != null)
        {
			if (t2.transform.position.x >= boundryRight) {
				speedt1 *= -1;
			}
			
			if (t2.transform.position.x <= boundryLeft) {
				speedt1 *= -1;
			}
			
			// Translate works in local space by default. Given the spawn rotation, positive speed
			// moves right along world x. The step is speed × frame time, for example 0.3 × 0.02 s
			// = 0.006 units.
			t2.transform.Translate (Vector3.forward * Time.deltaTime * speedt1);
		}
		
		if (t3!=null) {
			if (t3.transform.position.x >= boundryRight) {
				speedt3 *= -1;
			}
			
			if (t3.transform.position.x <= boundryLeft) {
				speedt3 *= -1;
			}
			
			// t3 uses speedt3, so its direction is tracked separately from the other two targets.
			t3.transform.Translate (Vector3.forward * Time.deltaTime * speedt3);
		}
		
		if (t1!=null) {
			if (t1.transform.position.x >= boundryRight) {
				speedt2 *= -1;
			}
			
			if (t1.transform.position.x <= boundryLeft) {
				speedt2 *= -1;
			}
			
			t1.transform.Translate (Vector3.forward * Time.deltaTime * speedt2);
		}
	}
}
