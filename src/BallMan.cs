/*
 * Turns a mouse drag into a kick of this object's rigidbody. Start stores the spawn position,
 * clears the flags and asks the main camera to reload its target. While allowSwipe is true, Update
 * polls Swipe every frame. On release, Swipe ignores mostly sideways drags. For an upward drag, it
 * calls HitBall and adds further force. HitBall scales the push by the drag height, tells the
 * keeper, camera and game manager, and sets hit so each ball is kicked once.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class BallMan : MonoBehaviour {

	Vector2 firstPressPos;
	
	Vector2 secondPressPos;
	
	Vector2 currentSwipe;
	
	Vector2 lessSwipe ;
	
	public float rlSpeed;
	
	public float forwardSpeed;
	
	bool place;
	
	bool flip ;
	
	bool hit ;
	
	public float upSpeed;
	
	float radius =  0.01f;
	
	public Vector3 direction = new Vector3(0,0,250);
		
	Vector2 pos;
	

 Quaternion rot;
	
	bool movexS;
	
	float angle;
	
	bool allowSwipe = true;

		// Use this for initialization
	void Start () {
		
		 hit = false;
		
		miss = false;
		
		movexS = false;
		
		// Kept so Reset can return the ball here.
		pos = transform.position;
		
		GameObject.FindWithTag("MainCamera").SendMessage("ReloadTarget");
	}
	
	// Update is called once per frame
	void Update () {
		
		if (movexS) {
			
				
				// radius grows by 0.1 every frame, so the sideways push speeds up each frame while
				// movexS stays true.
				rigidbody.velocity = new Vector3(rigidbody.velocity.x + radius,rigidbody.velocity.y,rigidbody.velocity.z);
				
				radius += 0.1f;
			
		}
	
			if (allowSwipe) Swipe();
	}
	
	// Sent false during the time-attack countdown and true at Go; a new ball starts allowed.
	void AllowSwipe (bool allow)
	{
		allowSwipe = allow;
	}
	
	
	public void Swipe ()
	{
    	if (Input.GetMouseButtonDown (0)) {
			firstPressPos = new Vector2(Input.mousePosition.x,Input.mousePosition.y);
        }
              
    	if (Input.GetMouseButtonUp (0)) {
			secondPressPos = new Vector2(Input.mousePosition.x,Input.mousePosition.y);
				         		
			currentSwipe = new Vector2(secondPressPos.x - firstPressPos.x, secondPressPos.y - firstPressPos.y);
			
			lessSwipe = new Vector2(secondPressPos.x - firstPressPos.x, secondPressPos.y - firstPressPos.y);
			
			Debug.Log(lessSwipe);
			
					// swipe for avoiding wrongt directions
			currentSwipe.Normalize();
		  	
			// After normalizing, a drag with any x and a y strictly between -0.5 and 0.5 is
			// ignored: (100,30) becomes about (0.96,0.29) and does nothing, while (30,100) becomes
			// (0.29,0.96) and can kick.
			if ((currentSwipe.x < 0 && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f) || (currentSwipe.x > 0 && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f))
			  
				{
		  		
				}
			else 
				{
				// hit starts false in Start and is set by HitBall, so a second drag on the same
				// ball does nothing.
				if(!hit)
					{if(lessSwipe.y >= 0.8)

						{
		     			
						
						// The normalized x lies in [-1,1], so xangle lies in [-100,100].
						HitBall(firstPressPos, secondPressPos, currentSwipe.x*100);
						
						GameObject.FindWithTag("SoundManager").SendMessage("PlaySounds","footBallKick");
						
						// Cos of the release x pixel adds a value between -1 and 1 to the x part
						// of direction.
						rigidbody.AddForce(direction.x + Mathf.Cos(secondPressPos.x)*1 , direction.y , direction.z );
						
						StartCoroutine("movex",lessSwipe.x);
						
						GameObject.FindWithTag("GKParent").SendMessage("AnimateGk");
						
						GameObject.FindWithTag("MainCamera").SendMessage("ReduceSmooth");
			
						}
						}
	
				}
				}
				   
	}
	
	
	
	void HitBall (Vector2 firstP , Vector2 secondP , float xangle) 
		{
		
			GameObject.FindWithTag("GKParent").SendMessage("AnimateGk");
			
			GameObject.FindWithTag("MainCamera").SendMessage("ReduceSmooth");
				// hitball
				
				// for setting upspeed according to swipe speed

			float temp = secondP.y - firstP.y;
			
			// From Swipe the height is at least 0.8, so this only applies to other callers.
			if(temp < 0) {
				
				temp = 0.6f;
			}
				
		 	// A drag 200 pixels high gives upSpeed*200 up and forwardSpeed*200 forward, in the
		 	// ball's local axes.
		 	rigidbody.AddRelativeForce(xangle * rlSpeed ,  upSpeed*temp , forwardSpeed*temp);
			
			// The keeper gets the same vector that was just applied.
			GameObject.FindWithTag("GKParent").SendMessage("BallSpeed",new Vector3(xangle * rlSpeed ,  upSpeed*temp , forwardSpeed*temp));
			
			GameObject.FindWithTag("GKParent").SendMessage("UPSeed", upSpeed*temp);
			
			Debug.Log(xangle * rlSpeed);
			
			Debug.Log(upSpeed*temp);
			
			Debug.Log(forwardSpeed*temp);
			
			
			flip = true;
			
			GameObject.FindWithTag("GameManager").SendMessage("DestroyFootBallandLoad");

			hit = true;
					
		}
		
	// here we are reseting varous varialbles 
	
	IEnumerator Reset ()
		{
						
			yield return new WaitForSeconds(3);
		
			transform.position = pos;
			
			rigidbody.velocity = Vector3.zero;
			
		}
		
		// for making ball travel larteral direction .... used in shoot back thing
	
	IEnumerator movex(float value)
		{
			
			yield return new WaitForSeconds(0.8f);
			
				// Over the 200 steps the x velocity rises by value/20 in one frame: a 100-pixel
				// sideways drag adds 5.
				value /= 4000; 
				for(int i=0;i<200;i++) {
				rigidbody.velocity = new Vector3(rigidbody.velocity.x + value,rigidbody.velocity.y,rigidbody.velocity.z);
				
			}
			
		}
		

		
	//this function will make palyer look into the the goal post
	
	IEnumerator LookAtgoalPost()
		{
			yield return new WaitForSeconds(2);
			
			// Turns toward the world point (0,0,1), not along the z axis.
			transform.LookAt(Vector3.forward);
			
		}
		
	
	
	bool miss ;
	
	bool Missed()
	
		{
			// miss is only set, to false, in Start.
			return miss;
		}	
	
}
