/*
 * Starts the game-service connection and ad setup, picks a language index on first launch, then
 * loads the Menu scene.
 */
using UnityEngine;
public class S_Splash : MonoBehaviour {
	private int Langint;
	private int LangFirst;
	// Use this for initialization
	void Start () {
		// Calls LoadGame after 1 second and then every 2 seconds.
		InvokeRepeating ("LoadGame",1.0f,2.0f);
		SA.Common.Pattern.Singleton<UM_GameServiceManager>.Instance.Connect();
		UM_AdManager.Init ();
		LangFirst = PlayerPrefs.GetInt ("LangFirst");
		// Runs only on first launch, because the flag is then set to 1. The system language name
		// maps to an index; for example, Spanish gives 2 and an unlisted language gives 0.
		if (LangFirst == 0) {
			PlayerPrefs.SetInt("LangFirst", 1);
			Langint = 0;
			if (Application.systemLanguage.ToString () == "Turkish") {
				Langint = 1;
			} else if (Application.systemLanguage.ToString () == "Spanish") {
				Langint = 2;
			} else if (Application.systemLanguage.ToString () == "Russian") {
				Langint = 3;
			} else if (Application.systemLanguage.ToString () == "ChineseSimplified") {
				Langint = 4;
			} else if (Application.systemLanguage.ToString () == "Portuguese") {
				Langint = 5;
			} else {
				Langint = 0;
			} 
			PlayerPrefs.SetInt ("LangInt", Langint);
		}
	}

	public void LoadGame() {
		Application.LoadLevel ("Menu");
	}
}
