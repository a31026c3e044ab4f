/*
 * Drives the main menu. On Start it shows the saved high score and reads the control, music and
 * sound settings from PlayerPrefs into fields and labels. Button handlers then switch between four
 * panels, toggle or cycle those settings and save them back, or load the level selector. The click
 * sound plays only while SFX is 0.
 */
using UnityEngine;
using UnityEngine.UI;
public class MenuManager : MonoBehaviour {
	 public GameObject OptionsUI;
	 public GameObject LeaderboardUI;
	 public GameObject ShopUI;
	 public GameObject ColorChangerUI;
	 /// <summary>
	 /// Input mode 1 to 3, each shown with its own label, and kept in PlayerPrefs under "Menu
	 /// Control".
	 /// </summary>
	 public int Control;
	 public int Music;
	 /// <summary>
	 /// 0 means sound effects on. A missing PlayerPrefs key reads as 0, so sound starts on.
	 /// </summary>
	 public int SFX;
	 public int HighScore;
	 public GameObject MusicTextObject;
	 public GameObject SfxTextObject;
	 public GameObject ControlTextObject;
	private Text ControlText;
	private Text MusicText;
	private Text SfxText;
	public GameObject HSTextObject;
	private Text HS_text;
	public GameObject SesAcik;
	public GameObject Seskapali;
	public AudioClip clickSound;
	private int PlayerColor;


	// Use this for initialization
	void Start () {
		Screen.sleepTimeout = 0;
		// GetInt returns 0 when no high score has been saved yet.
		HighScore = PlayerPrefs.GetInt ("HighScore");
		HS_text = HSTextObject.GetComponent<Text> ();
		HS_text.text = HighScore.ToString ();
		ControlLoader ();
		MusicLoader ();
		SfxLoader();
	}

	// Update is called once per frame
	void Update () {

	
	}
	public void OptionsMenu(bool openmenu) {
	}
	public void AdsRemover() {
		
	}
	public void Play() {

		Application.LoadLevel ("Level_Selector");
	}

	public void Share() {
	}
	//All Click Funcs From Here 	
	public void AreaClick() {
		ColorChangerUI.SetActive (false);
		LeaderboardUI.SetActive (false);
		ShopUI.SetActive (false);
		OptionsUI.SetActive (false);
	}
	/// <summary>
	/// Each panel click shows one panel and hides the other three, so at most one panel is open
	/// afterwards.
	/// </summary>
	public void ColorChangerClick() {
		ColorChangerUI.SetActive (true);
		LeaderboardUI.SetActive (false);
		ShopUI.SetActive (false);
		OptionsUI.SetActive (false);
		if (SFX == 0) {
			GetComponent<AudioSource>().PlayOneShot(clickSound);
		}
	}
	public void LeaderBoardMenuClick() {
		LeaderboardUI.SetActive (true);
		ShopUI.SetActive (false);
		OptionsUI.SetActive (false);
		ColorChangerUI.SetActive (false);
		if (SFX == 0) {
			GetComponent<AudioSource>().PlayOneShot(clickSound);
		}
	}
	public void OptionsMenuClick() {
		OptionsUI.SetActive (true);
		LeaderboardUI.SetActive (false);
		ShopUI.SetActive (false);
		ColorChangerUI.SetActive (false);
		if (SFX == 0) {
			GetComponent<AudioSource>().PlayOneShot(clickSound);
		}
	}
	public void ShopMenuClick() {
		ShopUI.SetActive (true); 
		OptionsUI.SetActive (false);
		LeaderboardUI.SetActive (false);
		ColorChangerUI.SetActive (false);
		if (SFX == 0) {
			GetComponent<AudioSource>().PlayOneShot(clickSound);
		}
	}
	public void BackMenuClick() {
		ShopUI.SetActive (false);
		OptionsUI.SetActive (false);
		LeaderboardUI.SetActive (false);
		ColorChangerUI.SetActive (false);
		if (SFX == 0) {
			GetComponent<AudioSource>().PlayOneShot(clickSound);
		}
	}

	// UI Loaders Start
	public void SfxChanger() {
		// Toggles from the stored value rather than the field: 0 becomes 1, and any other value
		// becomes 0.
		SFX = PlayerPrefs.GetInt ("SFX");
		if (SFX == 0) {
			SFX = 1;
		} else {
			SFX = 0;
		}
		PlayerPrefs.SetInt ("SFX", SFX);
		SfxText = SfxTextObject.GetComponent<Text> ();
		if (SFX == 0) {
			SfxText.text = "Açık";
			SesAcik.SetActive(true);
			Seskapali.SetActive(false);
		}
		if (SFX == 1) {
			SfxText.text = "Kapalı";
			SesAcik.SetActive(false);
			Seskapali.SetActive(true);
		}
		// Only the leaderboard and shop close here, so the options panel stays open. The click
		// below plays only when sound was just turned on.
		LeaderboardUI.SetActive (false);
		ShopUI.SetActive (false);
		if (SFX == 0) {
			GetComponent<AudioSource>().PlayOneShot(clickSound);
		}
	}
	
	public void SfxLoader() {
		SFX = PlayerPrefs.GetInt ("SFX");
		SfxText = SfxTextObject.GetComponent<Text> ();
		if (SFX == 0) {
			SfxText.text = "Açık";
			SesAcik.SetActive(true);
			Seskapali.SetActive(false);
		}
		if (SFX == 1) {
			SfxText.text = "Kapalı";
			SesAcik.SetActive(false);
			Seskapali.SetActive(true);
		}
	}
	public void ClickSound() {
		if (SFX == 0) {
			GetComponent<AudioSource>().PlayOneShot(clickSound);
		}
	}
	
	/// <summary>
	/// Cycles 1, 2, 3 and back to 1; for example, 3 becomes 4 and wraps to 1. It starts from the
	/// field, so ControlLoader must have run first.
	/// </summary>
	public void ControlChanger () {
		Control++;
		if (Control > 3) {
			Control = 1;
		}
		ControlText = ControlTextObject.GetComponent<Text> ();
		if (Control == 1) {
			ControlText.text = "Gamepad";
		}
		if (Control == 2) {
			ControlText.text = "Tuş";
		}
		if (Control == 3) {
			ControlText.text = "İvme";
		}
		PlayerPrefs.SetInt ("Menu Control", Control);
	}
	public void ControlLoader () {
		Control = PlayerPrefs.GetInt("Menu Control");
		// A missing key reads as 0, which is replaced by the default 1 and saved.
		if (Control == 0) {
			Control = 1;
		}
		PlayerPrefs.SetInt ("Menu Control", Control);
		ControlText = ControlTextObject.GetComponent<Text> ();
		if (Control == 1) {
			ControlText.text = "Gamepad";
		}
		if (Control == 2) {
			ControlText.text = "Tuş";
		}
		if (Control == 3) {
			ControlText.text = "İvme";
		}
		PlayerPrefs.SetInt ("Menu Control", Control);
	}
	public void MusicChanger() {
		Music = PlayerPrefs.GetInt ("Music");
		if (Music == 0) {
			Music = 1;
		} else {
			Music = 0;
		}
		PlayerPrefs.SetInt ("Music", Music);
		MusicText = MusicTextObject.GetComponent<Text> ();
		// Music uses the opposite convention to SFX: 1 shows the Açık label and 0 the Kapalı one.
		if (Music == 1) {
			MusicText.text = "Açık";	
		} 
		if (Music == 0) {
			MusicText.text = "Kapalı";
		}
	}
	public void MusicLoader() {
		Music = PlayerPrefs.GetInt ("Music");
		MusicText = MusicTextObject.GetComponent<Text> ();
		if (Music == 1) {
			MusicText.text = "Açık";
		} 
		if (Music == 0) {
			MusicText.text = "Kapalı";
		}
	}



}
