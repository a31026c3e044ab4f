/*
 * Labels the menu buttons in one of six languages. Start caches the Text component of each
 * assigned label object and fills the labels from the language index stored in PlayerPrefs.
 * ChangeLang moves the index on by one, wraps it from 5 back to 0, stores it and fills the labels
 * again. The same stored index drives the share and quit texts in M_GlobalMenuActions and the
 * voice lines in M_GO_Voice, so the numbering must stay the same across them.
 */
using UnityEngine;
using UnityEngine.UI;

public class M_Language : MonoBehaviour {
	/// <summary>
	/// Holds the stored index only after ShowLang has run, and ChangeLang relies on Start having
	/// called it first.
	/// </summary>
	int LangInt;

	public GameObject L_Language;
	public GameObject L_Play;
	public GameObject L_RePlay;
	public GameObject L_Menu;
	public GameObject L_Escape;
	public GameObject L_Score;
	public GameObject L_HighScore;
	public GameObject L_PostScore;
	public GameObject L_ShowLeaderboard;
	public GameObject L_OtherGames;
	public GameObject L_Share;
	public GameObject L_Rate;
	public GameObject L_Shop;


	Text T_Play;
	Text T_Language;
	Text T_RePlay;
	Text T_OtherGames;
	Text T_Menu;
	Text T_Escape;
	Text T_Score;
	Text T_HighScore;
	Text T_PostScore;
	Text T_ShowLeaderboard;
	Text T_Share;
	Text T_Rate;
	Text T_Shop;
	
	// Use this for initialization
	void Start () {	
		// Every label object must be assigned in the inspector, because a missing one throws here
		// before ShowLang runs.
		T_Language = L_Language.GetComponent<Text>();
		T_Play = L_Play.GetComponent<Text>();
		T_RePlay = L_RePlay.GetComponent<Text>();
		T_OtherGames = L_OtherGames.GetComponent<Text>();
		T_Escape = L_Escape.GetComponent<Text>();
		T_Score = L_Score.GetComponent<Text>();
		T_Menu = L_Menu.GetComponent<Text>();
		T_HighScore = L_HighScore.GetComponent<Text>();
		T_PostScore = L_PostScore.GetComponent<Text>();
		T_Share = L_Share.GetComponent<Text>();
		T_Rate = L_Rate.GetComponent<Text>();
		T_ShowLeaderboard = L_ShowLeaderboard.GetComponent<Text>();
		T_Shop = L_Shop.GetComponent<Text>();
		ShowLang ();
	}

	public void ChangeLang () {

		// Example: 5 becomes 6, which wraps to 0, so repeated presses cycle 0 through 5 and back
		// to 0.
		LangInt = LangInt + 1;
		if (LangInt > 5) {LangInt = 0;}

		// The index is stored before ShowLang because ShowLang reads it back from PlayerPrefs
		// instead of using the field.
		PlayerPrefs.SetInt ("LangInt",LangInt);
		ShowLang ();
	}

	public void ShowLang () {

		// An unset key reads as 0, so a fresh install shows English, and a value outside 0 to 5
		// leaves the labels unchanged.
		LangInt = PlayerPrefs.GetInt ("LangInt");
		
		// Each branch sets all thirteen labels, so switching languages never leaves text from the
		// previous one.
		if (LangInt == 0) {
			T_Language.text = "ENGLISH";
			T_Play.text = "PLAY";
			T_RePlay.text = "REPLAY";
			T_Menu.text = "MENU";
			T_Escape.text = "QUIT";
			T_Score.text = "SCORE";
			T_HighScore.text = "HIGH SCORE";
			T_PostScore.text = "POST SCORE";
			T_ShowLeaderboard.text = "SHOW SCORES";
			T_OtherGames.text = "OTHER GAMES";
			T_Share.text = "SHARE";
			T_Rate.text = "RATE";
			T_Shop.text = "SHOP";
		}
		if (LangInt == 1) {
			T_Language.text = "TURKCE";
			T_Play.text = "OYNA";
			T_RePlay.text = "TEKRAR";
			T_Menu.text = "MENU";
			T_Escape.text = "CIKIS";
			T_Score.text = "TABELA";
			T_HighScore.text = "EN YUKSEK SKOR";
			T_PostScore.text = "SKOR GONDER";
			T_ShowLeaderboard.text = "TABELA GOSTER";
			T_OtherGames.text = "DİĞER OYUNLAR";
			T_Share.text = "PAYLAS";
			T_Rate.text = "OY VER";
			T_Shop.text = "DUKKAN";
		}
		if (LangInt == 2) {
			T_Language.text = "ESPAÑOL";
			T_Play.text = "JUEGO";
			T_RePlay.text = "OTRA VEZ";
			T_Menu.text = "MENÚ";
			T_Escape.text = "DEJAR";
			T_Score.text = "PUNTUACIÓN";
			T_HighScore.text = "HIGH SCORE";
			T_PostScore.text = "SCORE POSTE";
			T_ShowLeaderboard.text = "VER RESULTADOS";
			T_OtherGames.text = "OTROS JUEGOS";
			T_Share.text = "COMPARTIR";
			T_Rate.text = "TASA DE TI";
			T_Shop.text = "TIENDA";
		}
		if (LangInt == 3) {
			T_Language.text = "РОССИЯ";
			T_Play.text = "ИГРЫ";
			T_RePlay.text = "СНОВА";
			T_Menu.text = "ГЛАВНАЯ";
			T_Escape.text = "ВЫЙТИ";
			T_Score.text = "ГОЛ";
			T_HighScore.text = "Высокая оценка";
			T_PostScore.text = "ПОСЛАН ГОЛ";
			T_ShowLeaderboard.text = "шоу ГОЛ";
			T_OtherGames.text = "Другие игры";
			T_Share.text = "ДОЛЯ";
			T_Rate.text = "Оценить";
			T_Shop.text = "МАГАЗИН";
		}
		if (LangInt == 4) {
			T_Language.text = "中国";
			T_Play.text = "游戏";
			T_RePlay.text = "再次";
			T_Menu.text = "菜单";
			T_Escape.text = "退出";
			T_Score.text = "得分";
			T_HighScore.text = "最好成绩";
			T_PostScore.text = "发送 得分";
			T_ShowLeaderboard.text = "显示 得分";
			T_OtherGames.text = "其他游戏";
			T_Share.text = "分享 ";
			T_Rate.text = "评分";
			T_Shop.text = "铺";
		}
		if (LangInt == 5) {
			T_Language.text = "PORTUGUÊS";
			T_Play.text = "JOGO";
			T_RePlay.text = "OUTRA VEZ";
			T_Menu.text = "MENU";
			T_Escape.text = "SAIR";
			T_Score.text = "PONTO";
			T_HighScore.text = "HIGH SCORE";
			T_PostScore.text = "SCORE ENVIADO";
			T_ShowLeaderboard.text = "Mostrar pontuação";
			T_OtherGames.text = "OUTROS JOGOS";
			T_Share.text = "COMPARTILHE";
			T_Rate.text = "Avalie:";
			T_Shop.text = "SHOP";
		}
	}
}
