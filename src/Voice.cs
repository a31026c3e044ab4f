/*
 * Plays voice lines chosen by VoiceType. Type 1 calls Talk after 4 seconds and then every 20, type
 * 2 after 2 seconds and then every 30, and type 3 plays background once at start if effects are
 * on. Talk only speaks when the saved language index is 1, and afterwards waits for Update to
 * count 60 seconds.
 */
using UnityEngine;

public class Voice : MonoBehaviour {
	public AudioClip[] menuVoices; //Sesli Talımatlar İçin Nesneler Tanımlanıyor
	public AudioClip[] GOVoices; //Sesli Talımatlar İçin Nesneler Tanımlanıyor
	private AudioClip tempVoice; //Gecici Ses
	
	public AudioClip background;
	
	public int VoiceType; //Ses Tipi Goc - Menu
	public int Arraylenght; //Array Uzunlugu
	private bool SFXB; //SFX Varmi
	private bool istalkavailable;
	private int SFX; //SFX Ayar Kullanmak Icin Rakam
	private int LangInt; //Dil
	private float lastPlayTime;
	
	void Start(){
		SFX = PlayerPrefs.GetInt("SFX");
		if (SFX == 0){
			SFXB = true;
		} else {
			SFXB= false;
		}
		
		istalkavailable = true;
		
		if (VoiceType == 1){
			InvokeRepeating("Talk",4.0f, 20.0f);
		}
		
		if (VoiceType == 2){
			InvokeRepeating("Talk",2.0f, 30.0f);
		}
		
		if (VoiceType == 3){
			if (SFXB){
			GetComponent<AudioSource>().PlayOneShot(background);
			}
		}
		
	}
	
	void Update(){
		lastPlayTime +=Time.deltaTime;
		
		if (istalkavailable == false){
			if (lastPlayTime > 60){
			istalkavailable = true;
			}
		}
	}
	
	public void Talk(){
		LangInt = PlayerPrefs.GetInt("LangInt"); // Sesi sadece Turkce ise cikart
		// The language and SFX preferences are reread on each call, so changes made since Start
		// take effect.
		if (LangInt == 1 && istalkavailable){
		
		SFX = PlayerPrefs.GetInt("SFX");
		if (SFX == 0){
			SFXB = true;
		} else {
			SFXB= false;
		}
		
		//Menu

		if (VoiceType == 1){
			Arraylenght = menuVoices.Length;
			// Integer Random.Range excludes the upper bound, giving an index from 0 to Length − 1;
			// an empty array throws on the lookup.
			Arraylenght = Random.Range(0,Arraylenght);
			tempVoice = menuVoices[Arraylenght];
					if (SFXB){
					GetComponent<AudioSource>().PlayOneShot(tempVoice);
					}
		
		}
		
		//Oyun Bittiginde
		
		if (VoiceType == 2){
			Arraylenght = GOVoices.Length;
			Arraylenght = Random.Range(0,Arraylenght);
			tempVoice = GOVoices[Arraylenght];
					if (SFXB){
					GetComponent<AudioSource>().PlayOneShot(tempVoice);
					}
		
		}
			
			// This runs even when SFX is off, so a muted call still starts the 60-second wait.
			lastPlayTime = 0;
			istalkavailable = false;

		}
	}
}
