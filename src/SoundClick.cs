/*
 * Plays the click clip once through its object's AudioSource.
 */
using UnityEngine;

public class SoundClick : MonoBehaviour {
	public AudioClip click;

	public void play () {
		GetComponent<AudioSource>().PlayOneShot(click);
	}
}
