/*
 * Holds menu actions shared by other scenes: localized share and quit texts, store and social
 * links, a quit confirmation dialog, and leaderboard connect, submit and display calls through the
 * game service singleton. textSet fills the texts again from the stored language index and is
 * called again before sharing and before the quit dialog, so a language change made since Start
 * shows up. Score posting reads the high score from PlayerPrefs instead of taking a parameter.
 */
using System.Diagnostics;
using UnityEngine;
using SA.Common.Pattern;

public class M_GlobalMenuActions : MonoBehaviour {

	public string Android_DigerOyunlar_URL;
	public string Android_Rate_URL;
	public string Android_Rate_Text;
	public string IOS_AppUrl;
	public string IOS_DevUrl;
	public string Paylas;
	public string Paylas2;
	public string Cikis;
	public string Cikis2;
	public string FB_link;
	/// <summary>
	/// Index 0 to 5 is written by M_Language, and any other value leaves the texts as they were.
	/// </summary>
	int LangInt;
	int HighScore;

	public Texture2D shareTexture;
	public int score;


	void Start() {
		textSet();
	}

	public void textSet() {
		LangInt = PlayerPrefs.GetInt ("LangInt");
		// Indexes 3 to 5 do not set Android_Rate_Text, so it keeps the text from an earlier call
		// or the inspector value.
		if (LangInt == 0) {
			Paylas = "Share Race Run Transformers";
			Paylas2 = "Race Run Transformers in the stores ! Iphone/Ipad: https://apps.example/ios , Google Play: https://apps.example/android  ";
			Android_Rate_Text = "Rate Şahin Abi";
			Cikis = "Quit Game";
			Cikis2 = "Do you want to quit ?";
		}
		if (LangInt == 1) {
			Paylas = "Şahin Abinizi Paylaşın";
			Paylas2 = "Şahin Abi marketlerde! Iphone/Ipad: https://apps.example/ios , Google Play: https://apps.example/android  ";
			Android_Rate_Text = "Şahin Abiye Oy verin";
			Cikis = "Oyundan Çık";
			Cikis2 = "Oyundan çıkmak ister misiniz ?";
		}
		if (LangInt == 2) {
			Paylas = "Compartir Su Race Run Transformers";
			Paylas2 = "Sahin Race Run Transformers! Iphone/Ipad: https://apps.example/ios , Google Play: https://apps.example/android  ";
			Android_Rate_Text = "Şahin Abi de tasa";
			Cikis = "salir del juego";
			Cikis2 = "Qué quiere dejar de fumar?";
		}
		if (LangInt == 3) {
			Paylas = "Поделиться ристалище бегут Трансформаторы";
			Paylas2 = "Ристалище бегут Трансформаторы! Iphone/Ipad: https://apps.example/ios , Google Play: https://apps.example/android  ";
			Cikis = "Выйти из игры";
			Cikis2 = "Вы хотите, чтобы выйти из игры";
		}
		if (LangInt == 4) {
			Paylas = "比赛变压器运行";
			Paylas2 = "比赛变压器运行! Iphone/Ipad: https://apps.example/ios , Google Play: https://apps.example/android  ";
			Cikis = "退出游戏";
			Cikis2 = "你想退出";
		}
		if (LangInt == 5) {
			Paylas = "Compartir Su Sahin Race Run Transformers";
			Paylas2 = "Sahin Race Run Transformers! Iphone/Ipad: https://apps.example/ios , Google Play: https://apps.example/android  ";
			Cikis = "sair do Jogo";
			Cikis2 = "Você quer parar de fumar";
		}
		
		// The URL fields are overwritten on every call whatever the language, so inspector values
		// for them do not last past Start.
		Android_DigerOyunlar_URL = "market://search?q=pub:Example Studio";
		Android_Rate_URL = "market://details?id=com.example.racerunner";
		IOS_AppUrl = "https://itunes.apple.com/us/app/sahin-abi-traffic-runner-robot/idYOUR_APP_ID?ls=1&mt=8";
		IOS_DevUrl = "https://itunes.apple.com/us/artist/example-studio/idYOUR_DEVELOPER_ID";
		FB_link = "https://social.example/studio";
	}

	public void ShareText () {
		textSet();
		UnityEngine.Debug.Log ("ShareText");
		UM_ShareUtility.ShareMedia (Paylas,Paylas2);
		
	}

	public void OpenCubeRider () {
		UnityEngine.Debug.Log (" OpenCubeRider");
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.cuberider");
	}

	public void OpenRatingPage () {
		UnityEngine.Debug.Log (" OpenRatingPage");
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.racerunner");

	}

	public void OpenFB () {
		UnityEngine.Debug.Log (" OpenFB");
		Application.OpenURL(FB_link);
	}
	
	public void OpenDeveloperPage () {
		Application.OpenURL ("https://play.google.com/store/apps/dev?id=YOUR_DEVELOPER_ID");
	}

	public void DialogPopUp() {
		textSet();
		UnityEngine.Debug.Log ("cikis");
		// The dialog is only set up here, and the quit itself happens in OnDialogClose once the
		// user answers.
		MobileNativeDialog d = new MobileNativeDialog(Cikis,Cikis2);
		d.OnComplete += OnDialogClose;
	}	

	private void OnDialogClose(MNDialogResult result) {
		switch(result) {
		case MNDialogResult.YES:
			// On a device, Kill ends the process before Application.Quit is reached, so the prefs
			// are saved first. In the editor only Quit runs.
			if (!Application.isEditor) {
			    PlayerPrefs.Save();
			    Process.GetCurrentProcess().Kill();
			}
		    Application.Quit();
			break;
		// NO only closes the dialog, and the game goes on.
		case MNDialogResult.NO:
			break;
		}
	}

	private void onIOSDialogClose(IOSDialogResult result) {}



///////////////////////////////
	public void GameServiceConnect() {
		Singleton<UM_GameServiceManager>.Instance.Connect (); 
	}
	
	/// <summary>
	/// Reads HighScore, not the last run's score, so the board receives the best stored result.
	/// </summary>
	public void PostScore() {
		HighScore = PlayerPrefs.GetInt ("HighScore");
		// When the service is not connected the submit is skipped without notice and without a
		// retry.
		if (Singleton<UM_GameServiceManager>.Instance.ConnectionSate == UM_ConnectionState.CONNECTED)  {
			Singleton<UM_GameServiceManager>.Instance.SubmitScore ("YOUR_LEADERBOARD_ID",HighScore);
		}
	}

	/// <summary>
	/// Posts the same stored high score to the same leaderboard as PostScore, and M_GO_Menu calls
	/// it after saving the run's result.
	/// </summary>
	public void PostHighScore() {
		HighScore = PlayerPrefs.GetInt ("HighScore");
		if (Singleton<UM_GameServiceManager>.Instance.ConnectionSate == UM_ConnectionState.CONNECTED)  {
			Singleton<UM_GameServiceManager>.Instance.SubmitScore ("YOUR_LEADERBOARD_ID", HighScore);
		}
	}

	public void ShowScoreBoard() {
		UnityEngine.Debug.Log ("ShowScoreBoard");
		Singleton<UM_GameServiceManager>.Instance.ShowLeaderBoardUI ("YOUR_LEADERBOARD_ID");
	}



}
