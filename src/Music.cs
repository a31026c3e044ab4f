using UnityEngine;

public class Music : MonoBehaviour {
	public AudioClip[] musics; //Muzikler
	private AudioClip tempVoice; //Gecici Ses
	private bool MusicB; //Muzik Varmi
	private int MusicInt; //Muzik Ayar Kullanmak Icin Rakam
	private int Arraylenght; //Array Uzunlugu
	private int LangInt; //Dil

	
	void Start(){
		MusicInt = PlayerPrefs.GetInt("Music");
		if (MusicInt == 1){
			MusicB = true;
		} else {
			MusicB= false;
		}

		LangInt = PlayerPrefs.GetInt("LangInt");
		Arraylenght = musics.Length;
		Arraylenght = Random.Range(0,Arraylenght);	
			// Index 1 plays clip 0 at volume 0.2; any other index plays clip 1 at 0.1, so musics
			// needs at least two clips.
			if (LangInt == 1){
			GetComponent<AudioSource>().volume = 0.2f;
			Arraylenght = 0;
			} else {
			GetComponent<AudioSource>().volume = 0.1f;
			Arraylenght = 1;
			}
		tempVoice = musics[Arraylenght];
		GetComponent<AudioSource>().clip = tempVoice;
		// Playback follows the Music key: 1 is on, and a missing key means off.
		if (MusicB){
		GetComponent<AudioSource>().Play();
		}
	}
	
	void Update(){
	}
	
	/// <summary>
	/// On the first enable this runs before Start, so LangInt and MusicB still hold their defaults
	/// and nothing plays.
	/// </summary>
	void OnEnable(){
		Arraylenght = musics.Length;
		Arraylenght = Random.Range(0,Arraylenght);	
			if (LangInt == 1){
			GetComponent<AudioSource>().volume = 0.2f;
			Arraylenght = 0;
			} else {
			GetComponent<AudioSource>().volume = 0.1f;
			Arraylenght = 1;
			}
		tempVoice = musics[Arraylenght];
		GetComponent<AudioSource>().clip = tempVoice;
		if (MusicB){
		GetComponent<AudioSource>().Play();
		}
	}		
}
