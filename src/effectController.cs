/*
 * Plays sound effects through this object's AudioSource. PlayJump allows one jump sound per
 * 0.01-second window, while the other methods play every time they are called.
 */
using UnityEngine;
using System.Collections;

public class effectController : MonoBehaviour {

	public AudioClip Click;
	public AudioClip Jump;
	public AudioClip potayaCarpma;
	bool isAvailableJump = true;

	public void PlayClick()
	{
		// Four PlayOneShot calls layer the click four times at once.
		GetComponent<AudioSource> ().PlayOneShot (Click);
		GetComponent<AudioSource> ().PlayOneShot (Click);
		GetComponent<AudioSource> ().PlayOneShot (Click);
		GetComponent<AudioSource> ().PlayOneShot (Click);


	}

	public void PotayaCarpma()
	{
		GetComponent<AudioSource> ().PlayOneShot (potayaCarpma);

	}

	public void PlayJump()
	{
		if (isAvailableJump) {
			GetComponent<AudioSource> ().PlayOneShot (Jump);
			StartCoroutine (fixerJump ());
		}

	}

	IEnumerator fixerJump()
	{
		isAvailableJump = false;
		yield return new WaitForSeconds (0.01f);
		isAvailableJump = true;

	}


}
