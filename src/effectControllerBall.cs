/*
 * Plays ball-related clips through this object's AudioSource; ballStart calls these methods when
 * the ball collides. Only PlayBallHit is throttled: after each hit sound, a flag blocks repeats
 * for 0.04 seconds, so contacts in quick succession produce a single sound.
 */
using System.Collections;
using UnityEngine;

public class effectControllerBall : MonoBehaviour
{
	public AudioClip ballSek1;
	public AudioClip ballSek2;
	public AudioClip ballSek3;
	public AudioClip serve;
	public AudioClip macBitti;
	public AudioClip potayaCarpma;
	public AudioClip ip;
	public AudioClip basket_;

	bool isAvailableBall = true;

	public void PlayBallHit()
	{ 
		if (isAvailableBall) {
			GetComponent<AudioSource> ().PlayOneShot (ballSek1);
			StartCoroutine (fixerBallHit ());
		}

	}

	public void PlayServe()
	{
		GetComponent<AudioSource> ().PlayOneShot (serve);

	}
	public void Playip()
	{
		GetComponent<AudioSource> ().PlayOneShot (ip);

	}
	public void PlayBasket()
	{
		GetComponent<AudioSource> ().PlayOneShot (basket_);

	}

	public void MacBitti()
	{
		GetComponent<AudioSource> ().PlayOneShot (macBitti);
		// Also writes a line to the console on every call.
		print ("aaaa");

	}

	public void PotayaCarpma()
	{
		GetComponent<AudioSource> ().PlayOneShot (potayaCarpma);

	}

	/// <summary>
	/// Calls made while the flag is false are dropped, not queued.
	/// </summary>
	IEnumerator fixerBallHit()
	{
		isAvailableBall = false;
		yield return new WaitForSeconds (0.04f);
		isAvailableBall = true;

	}


}
