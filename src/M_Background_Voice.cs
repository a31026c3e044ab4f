/*
 * Plays the background clip once at start when the stored SFX setting is 0, which is what an unset
 * key reads as.
 */
using UnityEngine;

public class M_Background_Voice : MonoBehaviour {

	public AudioClip background;

	bool SFXB;
	int SFX;

	// Use this for initialization
	void Start () {

		//sfx-music
		SFX = PlayerPrefs.GetInt ("SFX");
		if (SFX == 0) {SFXB = true;} else {SFXB = false;}
		if (SFXB) {GetComponent<AudioSource>().PlayOneShot(background);}
	}
}
