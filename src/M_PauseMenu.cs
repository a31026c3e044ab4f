/*
 * Runs the in-level HUD and the pause toggle. It copies speed, passed cars, coins and score from
 * N_GameManager into the texts each frame and hides a splash panel after about 1.1 s. PauseButton
 * flips Pause, tells the game manager, freezes or restores timeScale and swaps the control and
 * pause panels.
 */
using System.Diagnostics;
using UnityEngine;
using UnityEngine.UI;

public class M_PauseMenu : MonoBehaviour {

	public GameObject ControlUI;
	public GameObject PauseUI;
	public GameObject SplashUI;
	public bool Pause;
	public GameObject ScoreTextObject;
	public GameObject HizTextObject;
	public GameObject SollamaTextObject;
	public GameObject AltinTextObject;
	Text ScoreText;
	Text HizText;
	Text SollamaText;
	Text AltinText;
	N_GameManager GM;
	float timer;

	void Start () {
		SplashUI.SetActive(true);
		GM = GameObject.Find ("GameManager").GetComponent<N_GameManager>();
		Pause = false;
		if (Pause) {
			ControlUI.SetActive (false);
			PauseUI.SetActive (true);
		} else {
			ControlUI.SetActive (true);
			PauseUI.SetActive (false);
		}
		HizText = HizTextObject.GetComponent<Text> ();
		SollamaText = SollamaTextObject.GetComponent<Text>();
		AltinText = AltinTextObject.GetComponent<Text>();
		ScoreText = ScoreTextObject.GetComponent<Text>();
	}

	void Update() {
		HizText.text = GM.SpeedShowInt.ToString ();
		SollamaText.text = GM.PassedCars.ToString ();
		AltinText.text = GM.Coins.ToString ();
		ScoreText.text = GM.LevelScoreInt.ToString ();

		// timer counts up to just over 1.1 s, then the splash is hidden and timer is parked at 5
		// so that neither branch runs again.
		if (timer < 1.1f) {
			timer = timer + Time.deltaTime;
		}	else if (timer < 1.5f){

			SplashUI.SetActive(false);
			timer = 5.0f;
		}
	}

	public void MainMenu () {Application.LoadLevel ("Menu");}
	public void Replay () {Application.LoadLevel ("Level");}
	
	public void ExitGame () {
		if (!Application.isEditor) {
		    PlayerPrefs.Save();
		    Process.GetCurrentProcess().Kill();
		}
	    Application.Quit();
	}
	
	public void PauseButton () {
			if (Pause) {Pause = false;} else {Pause = true;}
		
		GM.isPaused = Pause;

			if (Pause) {
		
			// With timeScale at 0, deltaTime is 0, so timers such as the splash timer stop while
			// paused.
			Time.timeScale = 0.0f;
			ControlUI.SetActive (false);
			PauseUI.SetActive (true);
		} else {
			Time.timeScale = 1.00f;
			ControlUI.SetActive (true);
			PauseUI.SetActive (false);
		}
	}
}
