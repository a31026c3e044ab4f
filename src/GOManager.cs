/*
 * Plays CrashSound once at scene start unless sound effects are switched off.
 */
using UnityEngine;

public class GOManager : MonoBehaviour{
	
	public AudioClip CrashSound;
	
	private bool SFXB;
	private bool MusicB;
	
	private int Music;
	private int SFX;
			
	void Start () {
		SFX = PlayerPrefs.GetInt("SFX");
		Music = PlayerPrefs.GetInt("Music");
		// The SFX key is inverted: 0, including a missing key, means effects are on, and any other
		// value means off.
		if (SFX == 0){
			SFXB = true;
		} else {
			SFXB= false;
		}
		if (Music == 1){
			MusicB = true;
		} else {
			MusicB= false;
		}
		
		if (SFXB){
		GetComponent<AudioSource>().PlayOneShot(CrashSound);	
		}
	}
	
}
