/*
 * Localizes menu labels. Start caches the Text component of each assigned label object, then
 * ShowLang writes one of six fixed string sets chosen by the LangInt preference. ChangeLang cycles
 * the index through 0 to 5 and saves it before refreshing, so the choice persists across scenes
 * and launches. Every label object must be assigned and carry a Text component, or Start fails
 * with an exception before any text is set.
 */
using UnityEngine;
using UnityEngine.UI;

public class Language : MonoBehaviour {
	
	public GameObject L_Language; //Language 
	public GameObject L_Play; //Oyna
	public GameObject L_RePlay; //Yeniden Dene
	public GameObject L_Menu; //Menu
	public GameObject L_Escape; //Cikis
	public GameObject L_Score; //Skor Tablosu
	public GameObject L_HighScore; //En Yuksek Skor
	public GameObject L_PostScore; //Skoru Gonder
	public GameObject L_ShowLeaderboard; //Skor Tablosunu Göster
	public GameObject L_OtherGames; //Diğer Oyunlar
	public GameObject L_Share; //Paylaş
	public GameObject L_Rate; //Oy Ver
	public GameObject L_Shop; //Dukkan
	

	
	/// <summary>
	/// This holds a copy of the saved index; ShowLang reloads it from PlayerPrefs on every call.
	/// </summary>
	private int LangInt;
	
	/// <summary>
	/// These are the Text components cached from the L_ objects above, one per label.
	/// </summary>
	private Text T_Play;
	private Text T_Language;
	private Text T_RePlay;
	private Text T_OtherGames;
	private Text T_Menu;
	private Text T_Escape;
	private Text T_Score;
	private Text T_HighScore;
	private Text T_PostScore;
	private Text T_ShowLeaderboard;
	private Text T_Share;
	private Text T_Rate;
	private Text T_Shop;
	
	
	void Start () {
		// All Text references are filled in here, so calling ChangeLang or ShowLang before Start
		// would dereference null.
		T_Language = L_Language.GetComponent<Text>();
		T_Play = L_Play.GetComponent<Text>();
		T_RePlay = L_RePlay.GetComponent<Text>();
		T_OtherGames = L_OtherGames.GetComponent<Text>();
		T_Escape = L_Escape.GetComponent<Text>();		
		T_Score = L_Score.GetComponent<Text>();
		T_Menu = L_Menu.GetComponent<Text>();
		T_HighScore = L_HighScore.GetComponent<Text>();
		T_PostScore = L_PostScore.GetComponent<Text>();
		T_Share =  L_Share.GetComponent<Text>();
		T_Rate =  L_Rate.GetComponent<Text>();
		T_ShowLeaderboard = L_ShowLeaderboard.GetComponent<Text>();		
		T_Shop = L_Shop.GetComponent<Text>();
		
		ShowLang(); // Dil ile eslesecek metinler vermek icin 

	}
	
	public void ChangeLang() { /// Dil Degistirne Yöntemi
		// This starts from the value ShowLang loaded, so 5 becomes 6 and then wraps to 0. A stored
		// out-of-range value such as 9 also wraps to 0 on the next change.
		LangInt +=1;
		if (LangInt > 5){
			LangInt = 0;}
		PlayerPrefs.SetInt("LangInt",LangInt);
		ShowLang();
	}
	
	
	public void ShowLang(){ //Rakamlar İle Eslesen Metinler Veriliyor

		// A missing key reads as 0, so English is the default. A stored value outside 0 to 5
		// matches no branch and leaves the previous texts in place.
		LangInt = PlayerPrefs.GetInt("LangInt");
		// Each branch sets all thirteen labels, so switching language never leaves text from two
		// languages mixed.
		if (LangInt == 0){    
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
		
		// Index 1 is Turkish. Voice only speaks, and Music only picks clip 0 at the higher volume,
		// when this same index is saved.
		if (LangInt == 1){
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
	
		// Index 2 is Spanish.
		if (LangInt == 2){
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
	
		// Index 3 is Russian.
		if (LangInt == 3){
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
		// Index 4 is Chinese.
		if (LangInt == 4){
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
		// Index 5 is Portuguese, the last value before ChangeLang wraps back to 0.
		if (LangInt == 5){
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
