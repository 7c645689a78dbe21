/*
 * Plays one-shot sound effects at this object's position, chosen by a string key. PlaySounds lets
 * one keyed sound through, then blocks the rest until the audioStatusReset coroutine clears
 * audioPlaying half a second later.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

public class SoundManager : MonoBehaviour {
	public AudioClip targethit;
	public AudioClip hit;
	public AudioClip Fkick;
	public AudioClip highSsound;
	public AudioClip lowSsound;
	public AudioClip lFail;
	public AudioClip lWin;
	public AudioClip playArea;
	public AudioClip mainMenusound;
	public AudioClip ballLoadsound;
	public AudioClip levelUp;
	public AudioClip misssound; 
	public AudioClip bounceSound;
	bool audioPlaying;
	bool bouncing;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}
	/// <summary>
	/// Plays only while the gate is open and the stored soundOn preference is exactly 1, and
	/// PlayerPrefs.GetInt returns 0 for a missing key. For example, calls at 0.0s and 0.2s play
	/// only the first, and a call at 0.6s plays again.
	/// </summary>
	void PlaySounds(string s){
		
		if (audioPlaying == false && PlayerPrefs.GetInt("soundOn") == 1) {
			// The string must match the coroutine's method name exactly.
			StartCoroutine("audioStatusReset");
			switch (s) {
			case "targetHit":
				AudioSource.PlayClipAtPoint (targethit, transform.position);
				break;
			case "normalhit":
				AudioSource.PlayClipAtPoint (hit, transform.position);
				break;
			case "footBallKick":
				AudioSource.PlayClipAtPoint (Fkick, transform.position);
				break;
			case "hScoreSound":
				AudioSource.PlayClipAtPoint(highSsound,transform.position);
				break;
			case "lScoreSound":
				AudioSource.PlayClipAtPoint(lowSsound,transform.position);
				break;
			case "levelWinSound":
				AudioSource.PlayClipAtPoint(lWin,transform.position);
				break;
			case "levelFailSound":
				AudioSource.PlayClipAtPoint(lFail,transform.position);
				break;
			case "playAreaEnter":
				AudioSource.PlayClipAtPoint(playArea,transform.position);
				break;	
			case "MenuSound":
				AudioSource.PlayClipAtPoint(mainMenusound,transform.position);
				break;
			case "footBallLoad":
				AudioSource.PlayClipAtPoint(ballLoadsound,transform.position);
				break;
			case "missSound":
				AudioSource.PlayClipAtPoint(misssound,transform.position);
				break;
			case "levelUp":
				AudioSource.PlayClipAtPoint(levelUp,transform.position);
				break;
			default:
				break;
				
			}
			// Also set for an unrecognised key, which plays nothing but still blocks other sounds
			// for half a second.
			audioPlaying = true;
		}
	}
	/// <summary>
	/// Ignores both audioPlaying and the soundOn preference.
	/// </summary>
	void PlayBouncing(){
		AudioSource.PlayClipAtPoint (bounceSound, transform.position);
	}
	IEnumerator ResetBouncingSound(){
		yield return new WaitForSeconds(0.1f);
		bouncing = false;
	}
	IEnumerator audioStatusReset(){
		yield return new WaitForSeconds(0.5f);
		
			audioPlaying = false;
		
	}
}
