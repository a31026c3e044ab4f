/*
 * Runs one gameplay session. It applies the control scheme and audio settings from PlayerPrefs,
 * adds to a score from PlayerSpeed each frame, and raises LaneMaxCount once a minute up to 7.
 * GetCrash ends the run. Update then plays the game-over sound once and, after 0.7 seconds, saves
 * coins, passed cars and score to PlayerPrefs and loads the GameOver scene.
 */
using UnityEngine;

public class GameManager : MonoBehaviour {
	
	public float PlayerSpeed;
	
	public GameObject Control1;
	public GameObject Control2;
	public GameObject Control3;
	public int FrameRate;
	public int LaneMaxCount;
	
	public bool isRobot;
	public bool isRobotEnd;
	
	public bool isGameOver;
	
	public int TransformStatus;
	
	public float PlayerMaxSpeed;
	public float PlayerMinSpeed;
	
	public GameObject GameOverUI;
	public GameObject ControlUI;
	public GameObject HUDUI;
	
	public int PassedCars;
	public int Coins;
	
	public int SpeedShowInt;
	public int LevelScoreInt;
	private float LevelScore;
	private float SpeedShow;
	
	public AudioClip GameOverSound;	
	private float timer;	
		
	private float Control;
	
	private int Music;
	private int SFX;
	public bool SFXB;
	public bool MusicB;
	public bool isGround;
	public bool isPaused;	
	private bool isDeadSound;
	private int HighScore;
	
	void Start () {
				
		Screen.sleepTimeout = 0;
		isGameOver = false;
		// Time scale is forced back to 1 on entry so movement and the game-over timer run at
		// normal speed.
		Time.timeScale = 1f;
		isDeadSound = false;
		MusicB = true;
		Control = PlayerPrefs.GetInt("Menu Control");
		SFX = PlayerPrefs.GetInt("SFX");
		Music = PlayerPrefs.GetInt("Music");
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
		
		// Menu Control 1 or 2 activates the matching control object; any other value, including a
		// missing key, leaves both off. Control3 is not touched here.
		Control1.SetActive(false);
		Control2.SetActive(false);
		if (Control == 1){
			Control1.SetActive(true);
		}
		if (Control == 2){
			Control2.SetActive(true);
		}
		LevelScore = 0;
		// The first raise comes after 1 second, then one every 60 seconds.
		InvokeRepeating("LaneMaxCountRaise",1f,60f);
	}
	
	void Update () {
		
		
	Application.targetFrameRate = FrameRate;
	
	SpeedShow = PlayerSpeed * 4;
	SpeedShowInt = (int) SpeedShow;
			
	if (isGameOver == false && isPaused ==false){
		// The score grows per frame, so it depends on frame rate: at PlayerSpeed 20 and 60 fps it
		// gains 0.2 × 60 = 12 per second.
		LevelScore = LevelScore + (PlayerSpeed/100);
		LevelScoreInt = (int) LevelScore;				
	}
				
		if(isGameOver && SFXB && isDeadSound == false){
		
		GetComponent<AudioSource>().PlayOneShot(GameOverSound);
		
		isDeadSound = true;
	}
		
		if(isGameOver){
			// The timer starts counting on the first frame after GetCrash and is not reset,
			// because the scene is replaced.
			timer+= Time.deltaTime;
			if (timer > 0.7f){			
			
			PlayerPrefs.SetInt("LG_Coins",Coins);
			PlayerPrefs.SetInt("LG_PassedCars",PassedCars);			
			PlayerPrefs.SetInt("LG_LevelScore",LevelScoreInt);
			
			Application.LoadLevel("GameOver");
			}
		}
	}
	
	void LaneMaxCountRaise(){
		if (LaneMaxCount < 7){
		LaneMaxCount +=1;
		}
	}
	
	public void GetCrash(){
			isGameOver = true;
			ControlUI.SetActive(false);
			HUDUI.SetActive(false);
	}
}
