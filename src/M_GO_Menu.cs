/*
 * Runs the game-over screen. It reads the finished run's coins, passed cars and score from
 * PlayerPrefs, then after 3 s turns one coin into one score point per tick and plays a sound on
 * each tick. When the coins reach zero it stores the score, raises the stored high score if it was
 * beaten, and asks M_GlobalMenuActions to post it. A 0.1 s poll then shows the replay UI, and
 * Update copies the counters into the texts every frame.
 */
using System.Diagnostics;
using UnityEngine;
using UnityEngine.UI;

public class M_GO_Menu : MonoBehaviour {

	public GameObject GOUI;
	public GameObject SollamaTextObject;
	public GameObject AltinTextObject;
	public GameObject ScoreTextObject;
	public AudioClip ScoreSound;
	public AudioClip clickSound;
	Text ScoreText;
	Text SollamaText;
	Text AltinText;
	int Coins;
	int PassedCars;
	int LevelScore;
	bool ScoreCalculated;
	int Music;
	int SFX;
	public bool SFXB;
	public bool MusicB;
	public float invokeTime;
	int HighScore;

	M_GlobalMenuActions GMA;
	
	void Start () {

		GMA = GameObject.Find ("IOS_Android").GetComponent<M_GlobalMenuActions>();

		HighScore = PlayerPrefs.GetInt ("HighScore");
		
		//sfx-music
		SFX = PlayerPrefs.GetInt ("SFX");
		Music = PlayerPrefs.GetInt ("Music");
		// SFX uses 0 for on, while Music uses 1 for on.
		if (SFX == 0) {SFXB = true;} else {SFXB = false;}
		if (Music == 1) {MusicB = true;} else {MusicB = false;};
		
		Coins = PlayerPrefs.GetInt ("LG_Coins");
		PassedCars = PlayerPrefs.GetInt ("LG_PassedCars");
		LevelScore = PlayerPrefs.GetInt ("LG_LevelScore");
		SollamaText = SollamaTextObject.GetComponent<Text> ();
		AltinText = AltinTextObject.GetComponent<Text> ();
		ScoreText = ScoreTextObject.GetComponent<Text> ();

		// One tick for each coin and one to save, spread over 5 s.
		// This is integer division before the float assignment. 4 coins gives 5/5 = 1 s per tick.
		// 9 coins gives 5/10 = 0, so the floor below applies.
		invokeTime = 5/(Coins + 1);

		if(invokeTime < 0.001f){invokeTime = 0.001f;}

		InvokeRepeating ("ScoreCalculate", 3, invokeTime);
		InvokeRepeating ("ReplayOn", 0.1f, 0.1f);
		
		ScoreCalculated = false;
	}

	void Update() {
		SollamaText.text = PassedCars.ToString ();
		AltinText.text = Coins.ToString ();
		ScoreText.text = LevelScore.ToString ();
	}

	public void ScoreCalculate() {
		// Once this flag is set, later ticks do nothing, so the score is saved and posted only
		// once.
		if(!ScoreCalculated) {
			if(Coins>0){
				Coins--;
				LevelScore++;

				if (SFXB) {GetComponent<AudioSource>().PlayOneShot(ScoreSound);}
			} else {
				PlayerPrefs.SetInt ("GO_LevelScore", LevelScore);
				if(LevelScore>HighScore){PlayerPrefs.SetInt ("HighScore", LevelScore);}
				ScoreCalculated = true;
				
				GMA.PostHighScore();
			}
		}
	}

	public void ReplayOn() {
		// The replay UI is shown by polling rather than from ScoreCalculate, so it appears within
		// 0.1 s of the score becoming final.
		if (ScoreCalculated) GOUI.SetActive(true);
	}

	public void GOScoreSubmit () {
		GMA.GameServiceConnect();
		GMA.PostScore();
	}

	public void Replay () {Application.LoadLevel ("Level_Selector");}
	public void MainMenu () {Application.LoadLevel ("Menu");}
	
	public void ExitGame () {
		if (!Application.isEditor) {
		    PlayerPrefs.Save();
		    Process.GetCurrentProcess().Kill();
		}
	    Application.Quit();
	}

	public void ClickSound () {
		if (SFXB) {GetComponent<AudioSource>().PlayOneShot(clickSound);}
	}
}
