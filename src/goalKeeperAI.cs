/*
 * Moves the keeper's transform and sends animation names to the object tagged GoalKeeper, choosing
 * them by where the object tagged lookAtPos sits. Update looks that object up every frame but runs
 * GKAI1 only while animateGK is true, which AnimateGk and AnimateGkfalse switch. upspeed, set
 * through UPSeed, picks between the two left-side cases. ResetAnim returns the transform to a
 * fixed point, forwards the reset and clears both flags.
 */
using UnityEngine;
using System.Collections;

public class goalKeeperAI : MonoBehaviour {
protected Animator animator;
private Vector3 ballSpeed;
private bool animateGK;
private Vector3 footballPos;
private GameObject football;
public float rightValue;
public float leftValue;
public float smooth;
public float range;
public float forUp;
float goalKeeperX;
/// <summary>
/// Starting height recorded in Start. resetYpos returns to it, so upward steps in GKAI1 are undone
/// within the same call.
/// </summary>
float posY;
bool goalKHit;
/// <summary>
/// Stays 0 until UPSeed runs, so the left side takes the upspeed &lt;= 232 case by default.
/// </summary>
float upspeed;
void Start () {
	print ("Jalteria 1");
	posY = transform.position.y;
	print ("Jalteria 2");
	goalKHit = false;
	print ("Jalteria 3");
	// Overwrites any inspector value of smooth with 4.
	smooth = 4.0f;
	print ("Jalteria 4");
	animateGK = false;
	print ("Jalteria 5");
	animator = GetComponent<Animator>();
	print ("Jalteria 6");
	StartCoroutine ("checkBall");
	print ("Jalteria 7");
}


IEnumerator checkBall()
{
	
	// After half a second the ball is found and its position cached. If no object has the tag,
	// FindWithTag returns null and the next line throws.
	yield return new WaitForSeconds(.5f);
	football = GameObject.FindWithTag("lookAtPos");
	footballPos = football.transform.position;
}

void Update()
{
	// Refreshed every frame, so GKAI1 tracks whichever object carries the tag now.
	football = GameObject.FindWithTag("lookAtPos");
	if (animateGK == true)
		GKAI1();
}

void goalKeeperHit()
{
	goalKHit = true;
}
void AnimateGk()
{
	animateGK = true;
}
void AnimateGkfalse()
{
	animateGK = false;
}

void ResetAnim()
{
	transform.position = new Vector3 (-0.6434186f,-1.691566f,3.537495f);
	GameObject.FindWithTag("GoalKeeper").SendMessage("ResetAnim");
	animateGK = false;
	goalKHit = false;
	footballPos = football.transform.position;
}

void BallSpeed(Vector3 ballspeeds)
{
	ballSpeed = ballspeeds;
}

void GKAI1()
{

	// Right side: 0.0055 < x < 2 and z > -6.9. A ball at x = 1.2 takes the first case and slides
	// the keeper 0.035 right each frame. At x = 0.6, y = 0 the second case steps right and up,
	// then resetYpos cancels the rise.
	if (football.transform.position.x < 2.2f && football.transform.position.x > (-3.7f)) {
		if (football.transform.position.z > -7f) {
			if (football.transform.position.x < 2f && football.transform.position.x > (0.005517006f)) {
				if (football.transform.position.z > -6.9f)  {
					if (football.transform.position.x > 0.8 && football.transform.position.x<2f) 
					{
						transform.position  = new Vector3 (transform.position.x+0.035f, transform.position.y, transform.position.z);
						GameObject.FindWithTag("GoalKeeper").SendMessage("AnimationCont","rightJump");
					}
					else if (football.transform.position.x > 0.5f && football.transform.position.x<2f && football.transform.position.y > -0.5f)
					{
						transform.position  = new Vector3 (transform.position.x+0.035f, transform.position.y+0.035f, transform.position.z);
						GameObject.FindWithTag("GoalKeeper").SendMessage("AnimationCont","rightJump");
						resetYpos();
					}
					else if (football.transform.position.x > 0.5f && football.transform.position.y > -0.5f && football.transform.position.y > 0.3f)
					{
						transform.position  = new Vector3 (transform.position.x, transform.position.y+0.035f, transform.position.z);
						GameObject.FindWithTag("GoalKeeper").SendMessage("AnimationCont","rightJump");
						resetYpos();
					}
					else {
						GameObject.FindWithTag("GoalKeeper").SendMessage("AnimationCont","rightJump");
					}
				}
			}
		}
	}
	// Left side: -3.7 < x < -1.365732. With upspeed <= 232 and z > -5.8, only leftJump is sent.
	// The else branch needs upspeed >= 232 and z > -3.8, so an upspeed of exactly 232 goes to the
	// first case whenever z > -5.8. Example: upspeed 300 with the ball at x = -3, y = 0, z = -3
	// moves the keeper left twice, 0.07 in all, and sends leftJump three times in one frame.
	if (football.transform.position.x > -3.7f && football.transform.position.x < -1.365732f) 
	{
	if (football.transform.position.z > -5.8f && upspeed <= 232f)
		{
			if (football.transform.position.x < -2.5f && football.transform.position.x > (-3.7f))
			{
				GameObject.FindWithTag("GoalKeeper").SendMessage("AnimationCont","leftJump");
			}
		}
		else if (football.transform.position.z > -3.8f && upspeed >= 232f)
		{
			if (football.transform.position.x < -2.5f && football.transform.position.x > (-3.7f))
			{
				transform.position  = new Vector3 (transform.position.x-0.035f, transform.position.y, transform.position.z);
				GameObject.FindWithTag("GoalKeeper").SendMessage("AnimationCont","leftJump");
			
			}
			if (football.transform.position.x < -2.5f)
			{
				if (football.transform.position.y > -0.5f) {
					transform.position  = new Vector3 (transform.position.x-0.035f, transform.position.y+0.035f, transform.position.z);
					GameObject.FindWithTag("GoalKeeper").SendMessage("AnimationCont","leftJump");
					resetYpos();
				}
			}
			if (football.transform.position.x > -3.7f && football.transform.position.y > -0.5f && football.transform.position.y > 0.3f) 
			{
				transform.position  = new Vector3 (transform.position.x, transform.position.y+0.035f, transform.position.z);
				GameObject.FindWithTag("GoalKeeper").SendMessage("AnimationCont","leftJump");
			}
			else {
				GameObject.FindWithTag("GoalKeeper").SendMessage("AnimationCont","leftJump");
			}
		
		}
	}
	// Centre: z > 2.7 and -1.1 < x < -0.1. Both height tests run, so a y between -0.5277668 and
	// -0.5236160 sends RandomAnim and frontJump together.
	if (football.transform.position.z > 2.7 && football.transform.position.x < 2.2f) {
		if (football.transform.position.x > -1.1f && football.transform.position.x < -0.1f) {
		

			if (football.transform.position.y > -0.5277668f)
			{
				GameObject.FindWithTag("GoalKeeper").SendMessage("RandomAnim");
			}
			if (football.transform.position.y < -0.5236160f)
			{

				GameObject.FindWithTag("GoalKeeper").SendMessage("AnimationCont","frontJump");
			}

		}
	}


}
void resetYpos()
{
	transform.position  = new Vector3 (transform.position.x , posY, transform.position.z);
}

void UPSeed (float val)
{
	upspeed = val;
}
}
