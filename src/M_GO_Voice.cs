/*
 * Every 30 s, starting after 2 s, plays a random clip from GOVoices when the stored language index
 * is 1 and SFX is on. A clip plays only while talking is enabled, and Update enables it again once
 * 60 s have passed since the last play.
 */
using UnityEngine;

public class M_GO_Voice : MonoBehaviour {

	public AudioClip[] GOVoices;
	AudioClip tempVoice;

	int Arraylenght;
	bool SFXB;
	bool istalkavailable;
	int SFX;
	int LangInt;
	float lastPlayTime;
	
	// Use this for initialization
	void Start () {
		//sfx-music
		SFX = PlayerPrefs.GetInt ("SFX");
		if (SFX == 0) {SFXB = true;} else {SFXB = false;}
		
		istalkavailable = true;
		InvokeRepeating ("Talk", 2, 30);
	}

	void Update() {
		lastPlayTime += Time.deltaTime;
		
		if (!istalkavailable && lastPlayTime>60) {istalkavailable = true;}
	}

	public void Talk () {
		LangInt = PlayerPrefs.GetInt ("LangInt");
		if (LangInt == 1) {
			if (istalkavailable) {
				SFX = PlayerPrefs.GetInt ("SFX");
				if (SFX == 0) {SFXB = true;} else {SFXB = false;}
				//random voice selection
				Arraylenght = GOVoices.Length;
				Arraylenght = Random.Range(0,Arraylenght);
				tempVoice =  GOVoices [Arraylenght];

				
				if (SFXB) {GetComponent<AudioSource>().PlayOneShot(tempVoice);}
				
				lastPlayTime = 0;
				istalkavailable = false;
			}
		}
	}
}
