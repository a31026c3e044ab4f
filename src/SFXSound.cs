/*
 * Sets this object's AudioSource mute every frame: muted while the game is over or paused,
 * otherwise following the manager's SFXB flag.
 */
using UnityEngine;

public class SFXSound : MonoBehaviour {
	private N_GameManager GM;
	public bool menu;
	private int SFX;
	// Use this for initialization
	void Start () {
		GM = GameObject.Find ("GameManager").GetComponent<N_GameManager> ();
	
	}
	
	// Update is called once per frame
	void Update () {
		if (GM.isGameOver || GM.isPaused) {
			GetComponent<AudioSource>().mute = true;
		} else {
			if (GM.SFXB == true) {
				GetComponent<AudioSource>().mute = false;
			} else {
				GetComponent<AudioSource>().mute = true;
			}
		}
		// On menu objects the stored SFX setting overrides that result: 1 mutes and 0 unmutes.
		if (menu) {
			SFX = PlayerPrefs.GetInt ("SFX");
			if (SFX == 1) {
				GetComponent<AudioSource>().mute = true;
			}
			if (SFX == 0) {
				GetComponent<AudioSource>().mute = false;
			}
		}
	}
}
