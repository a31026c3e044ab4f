using System.Linq;
using SA.Common.Pattern;
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest {

	/// <summary>
	/// Names the active panels among the four, in this fixed order, so one assert checks both which
	/// panel is shown and that all others are hidden.
	/// </summary>
	static string[] ShownPanels(MenuManager menu) {
		return new[] { menu.OptionsUI, menu.LeaderboardUI, menu.ShopUI, menu.ColorChangerUI }
			.Where(p => p.activeSelf).Select(p => p.name).ToArray();
	}

	[Fact]
	public void EachPanelClickShowsOnlyItsPanelBackAndAreaHideAllAndTheClickSoundFollowsSfx() {
		Load("Menu");
		MenuManager menu = Find<MenuManager>("MenuManager");
		AudioSource sound = menu.GetComponent<AudioSource>();
		menu.OptionsMenuClick();
		Assert.Equal(new[] { "OptionsUI" }, ShownPanels(menu));
		menu.LeaderBoardMenuClick();
		Assert.Equal(new[] { "LeaderboardUI" }, ShownPanels(menu));
		menu.ShopMenuClick();
		Assert.Equal(new[] { "ShopUI" }, ShownPanels(menu));
		menu.ColorChangerClick();
		Assert.Equal(new[] { "ColorChangerUI" }, ShownPanels(menu));
		menu.BackMenuClick();
		Assert.Empty(ShownPanels(menu));
		// Each of the five clicks plays clickSound once, so the count is 5.
		Assert.Equal(5, sound.Played.Count(c => c == menu.clickSound));

		menu.ShopMenuClick();
		menu.AreaClick();
		Assert.Empty(ShownPanels(menu));
		// The Shop and Area clicks together add only one played clip: 5 + 1 = 6.
		Assert.Equal(6, sound.Played.Count);

		// SFX is now off, so the Options click below plays nothing and the count stays at 6.
		menu.SfxChanger();
		menu.OptionsMenuClick();
		Assert.Equal(6, sound.Played.Count);
	}

	[Fact]
	public void SettingsShowTheirSavedValuesAndToggle() {
		// The pref is set before Load so the scene reads it at start.
		PlayerPrefs.SetInt("HighScore", 120);
		Load("Menu");
		MenuManager menu = Find<MenuManager>("MenuManager");
		Assert.Equal("120", Shown("HighScoreText"));
		// With no prefs saved, SFX 0 reads as on ("Açık") and Music 0 reads as off ("Kapalı").
		Assert.Equal("Açık", Shown("SfxText"));
		Assert.True(menu.SesAcik.activeSelf);
		Assert.False(menu.Seskapali.activeSelf);
		Assert.Equal("Kapalı", Shown("MusicText"));
		Assert.Equal("Gamepad", Shown("ControlText"));
		// The menu stores control 1 when loading with fresh prefs.
		Assert.Equal(1, PlayerPrefs.GetInt("Menu Control"));

		menu.SfxChanger();
		Assert.Equal("Kapalı", Shown("SfxText"));
		Assert.False(menu.SesAcik.activeSelf);
		Assert.True(menu.Seskapali.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("SFX"));
		// Turning SFX off plays no click. Turning it back on plays exactly one.
		Assert.Empty(menu.GetComponent<AudioSource>().Played);
		menu.SfxChanger();
		Assert.Equal("Açık", Shown("SfxText"));
		Assert.Single(menu.GetComponent<AudioSource>().Played);

		menu.MusicChanger();
		Assert.Equal("Açık", Shown("MusicText"));
		Assert.Equal(1, PlayerPrefs.GetInt("Music"));
		// Control cycles 1 → 2 → 3 → 1, and its labels follow it.
		menu.ControlChanger();
		Assert.Equal("Tuş", Shown("ControlText"));
		Assert.Equal(2, PlayerPrefs.GetInt("Menu Control"));
		menu.ControlChanger();
		Assert.Equal("İvme", Shown("ControlText"));
		menu.ControlChanger();
		Assert.Equal("Gamepad", Shown("ControlText"));

		// After three changes the control is back at Gamepad, so the level shows Control1 and not
		// Control2.
		Load("Level");
		N_GameManager level = Find<N_GameManager>("GameManager");
		Assert.True(level.Control1.activeSelf);
		Assert.False(level.Control2.activeSelf);
	}

	[Fact]
	public void ChangeLangCyclesSavesAndRelabelsOnBothLanguageComponents() {
		Load("Menu");
		M_Language language = Find<M_Language>("Language");
		// This component is labelled by hand and started with one frame. It shares LangInt with
		// M_Language.
		Language older = new GameObject("OlderLanguage").AddComponent<Language>();
		Scenes.Labels(older);
		Engine.RunFrame();
		Assert.Equal("ENGLISH", Shown("L_Language"));
		Assert.Equal("PLAY", older.L_Play.GetComponent<UnityEngine.UI.Text>().text);

		language.ChangeLang();
		Assert.Equal(1, PlayerPrefs.GetInt("LangInt"));
		Assert.Equal("TURKCE", Shown("L_Language"));
		Assert.Equal("OYNA", Shown("L_Play"));
		older.ChangeLang();
		Assert.Equal("TURKCE", older.L_Language.GetComponent<UnityEngine.UI.Text>().text);
		Assert.Equal("DUKKAN", older.L_Shop.GetComponent<UnityEngine.UI.Text>().text);

		// From 1, four changes reach 5 (PORTUGUÊS). One more wraps to 0.
		older.ShowLang();
		for (int i = 0; i < 4; i++) {
			language.ChangeLang();
		}
		Assert.Equal("PORTUGUÊS", Shown("L_Language"));
		language.ChangeLang();
		Assert.Equal(0, PlayerPrefs.GetInt("LangInt"));
		Assert.Equal("ENGLISH", Shown("L_Language"));
	}

	[Fact]
	public void LanguageWrapsAfterFiveAndAnUnknownValueKeepsTheLabels() {
		Load("Menu");
		M_Language language = Find<M_Language>("Language");
		Language older = new GameObject("OlderLanguage").AddComponent<Language>();
		Scenes.Labels(older);
		PlayerPrefs.SetInt("LangInt", 3);
		Engine.RunFrame();
		language.ShowLang();
		Assert.Equal("РОССИЯ", Shown("L_Language"));

		// An out-of-range 9 leaves the labels as they were on both components. The next change
		// wraps it to 0.
		PlayerPrefs.SetInt("LangInt", 9);
		language.ShowLang();
		older.ShowLang();
		Assert.Equal("РОССИЯ", Shown("L_Language"));
		Assert.Equal("РОССИЯ", older.L_Language.GetComponent<UnityEngine.UI.Text>().text);
		language.ChangeLang();
		older.ChangeLang();
		Assert.Equal(0, PlayerPrefs.GetInt("LangInt"));
		Assert.Equal("ENGLISH", Shown("L_Language"));
		Assert.Equal("ENGLISH", older.L_Language.GetComponent<UnityEngine.UI.Text>().text);
	}

	[Fact]
	public void ShareAndQuitTextsFollowTheLanguageAndLinksOpenTheirPages() {
		// The language is set before Load, so the texts built at start are Turkish.
		PlayerPrefs.SetInt("LangInt", 1);
		Load("Menu");
		M_GlobalMenuActions actions = Find<M_GlobalMenuActions>("IOS_Android");
		Assert.Equal("Oyundan Çık", actions.Cikis);
		actions.ShareText();
		string turkish = UM_ShareUtility.Last;
		Assert.Equal(actions.Paylas + ": " + actions.Paylas2, turkish);

		// ShareText reads LangInt again, so Cikis and the share text switch without a reload.
		PlayerPrefs.SetInt("LangInt", 0);
		actions.ShareText();
		Assert.Equal("Quit Game", actions.Cikis);
		Assert.NotEqual(turkish, UM_ShareUtility.Last);
		Assert.Contains("Google Play: https://apps.example/android", UM_ShareUtility.Last);

		actions.OpenRatingPage();
		Assert.Equal("https://play.google.com/store/apps/details?id=com.example.racerunner", Application.LastURL);
		actions.OpenCubeRider();
		Assert.Equal("https://play.google.com/store/apps/details?id=com.example.cuberider", Application.LastURL);
		actions.OpenFB();
		Assert.Equal("https://social.example/studio", Application.LastURL);
		actions.OpenDeveloperPage();
		Assert.Equal("https://play.google.com/store/apps/dev?id=YOUR_DEVELOPER_ID", Application.LastURL);
	}

	[Fact]
	public void TheQuitDialogQuitsOnYesOnlyAndExitGameQuits() {
		Load("Menu");
		M_GlobalMenuActions actions = Find<M_GlobalMenuActions>("IOS_Android");
		AndroidPopUp popUp = Find<AndroidPopUp>("IOS_Android");
		actions.DialogPopUp();
		Assert.Equal("Quit Game", NativePopup.Showing.Title);
		// Only a YES answer quits. NO on either component's dialog leaves QuitAsked false.
		NativePopup.Showing.Answer(MNDialogResult.NO);
		popUp.DialogPopUp();
		NativePopup.Showing.Answer(MNDialogResult.NO);
		Assert.False(Application.QuitAsked);
		actions.DialogPopUp();
		NativePopup.Showing.Answer(MNDialogResult.YES);
		Assert.True(Application.QuitAsked);

		// QuitAsked outlives Load, so it is cleared before each further check.
		Application.QuitAsked = false;
		Load("Menu");
		Find<AndroidPopUp>("IOS_Android").DialogPopUp();
		Assert.Equal("Do you want to quit ?", NativePopup.Showing.Message);
		NativePopup.Showing.Answer(MNDialogResult.YES);
		Assert.True(Application.QuitAsked);

		Application.QuitAsked = false;
		Load("GameOver");
		Find<M_GO_Menu>("GOMenu").ExitGame();
		Assert.True(Application.QuitAsked);

		Application.QuitAsked = false;
		Load("Level");
		Find<M_PauseMenu>("PauseMenu").ExitGame();
		Assert.True(Application.QuitAsked);
	}

	[Fact]
	public void AndroidRatePopupStorePagesAndShareIntent() {
		Load("Menu");
		M_GlobalMenuActions actions = Find<M_GlobalMenuActions>("IOS_Android");
		AndroidPopUp popUp = Find<AndroidPopUp>("IOS_Android");
		popUp.RateDialogPopUp();
		MobileNativeRateUs rate = Assert.IsType<MobileNativeRateUs>(NativePopup.Showing);
		Assert.Equal("market://details?id=com.example.racerunner", rate.AppUrl);
		// The REMIND answer is reported through AN_PoupsProxy.Last.
		rate.Answer(MNDialogResult.REMIND);
		Assert.Equal("Result: REMIND button pressed", AN_PoupsProxy.Last);

		popUp.OpenRatingPage();
		Assert.Equal("market://details?id=com.example.racerunner", AndroidNativeUtility.Last);
		popUp.OpenDeveloperPage();
		Assert.Equal("market://search?q=pub:Example Studio", AndroidNativeUtility.Last);

		Assert.Equal("Social Sharing scene is loaded", SA_StatusBar.text);
		Find<AndroidNativeShare>("IOS_Android").ShareText();
		Assert.Equal(actions.Paylas + ": " + actions.Paylas2, AndroidSocialGate.Last);
	}

	[Fact]
	public void TheStoredHighScoreIsSubmittedOnlyWhileConnectedAndTheLeaderboardShown() {
		PlayerPrefs.SetInt("HighScore", 300);
		Load("Menu");
		M_GlobalMenuActions actions = Find<M_GlobalMenuActions>("IOS_Android");
		UM_GameServiceManager services = Singleton<UM_GameServiceManager>.Instance;
		// Before GameServiceConnect no score is submitted. After it, the stored HighScore 300 is
		// posted.
		actions.PostScore();
		Assert.Empty(services.Scores);
		actions.GameServiceConnect();
		actions.PostScore();
		Assert.Equal(300, services.Scores["YOUR_LEADERBOARD_ID"]);
		actions.ShowScoreBoard();
		Assert.Equal("YOUR_LEADERBOARD_ID", services.ShownLeaderboard);
	}

	[Fact]
	public void TheInterstitialLoadedAtStartShowsOnceAndTheOtherTwoLoadAndShow() {
		Load("Menu");
		A_LoadInterstitial ads = Find<A_LoadInterstitial>("Ads");
		// The ad loaded at start is shown once. A second call without a new load shows nothing.
		ads.ShowInterstitial();
		Assert.Equal(1, UM_AdManager.Shown);
		ads.ShowInterstitial();
		Assert.Equal(1, UM_AdManager.Shown);

		// Each component acts in its own Start, so a frame runs after adding it.
		new GameObject("LoadAd").AddComponent<A_LoadInterstitialIAD>();
		Engine.RunFrame();
		Assert.True(UM_AdManager.Loaded);
		new GameObject("ShowAd").AddComponent<A_ShowInterstitialIAD>();
		Engine.RunFrame();
		Assert.Equal(2, UM_AdManager.Shown);
	}

	[Fact]
	public void AnInterstitialWhoseLoadFailedIsNotShown() {
		// NoFill is on only during the scene's own load. A later direct load does not let the
		// component show the failed ad.
		UM_AdManager.NoFill = true;
		Load("Menu");
		UM_AdManager.NoFill = false;
		UM_AdManager.LoadInterstitialAd();
		Find<A_LoadInterstitial>("Ads").ShowInterstitial();
		Assert.Equal(0, UM_AdManager.Shown);
	}

	[Fact]
	public void TheChosenColourColoursTheMenuModelAndThePlayerInTheLevel() {
		Load("Menu");
		N_PlayerTransformMaterial_Pref colour = Find<N_PlayerTransformMaterial_Pref>("ColorChanger");
		TransformControllerMenu model = Find<TransformControllerMenu>("MenuModel");
		GameObject[] forms = { model.SahinGO, model.RiggedGO, model.TransformGO };
		// With no PlayerColor saved, all three forms use MatTex[0].
		Assert.All(forms, form => Assert.Same(colour.MatTex[0], form.GetComponent<Renderer>().material.GetTexture("_MainTex")));
		colour.GetRedColor();
		Assert.Equal(1, PlayerPrefs.GetInt("PlayerColor"));
		Assert.All(forms, form => Assert.Same(colour.MatTex[1], form.GetComponent<Renderer>().material.GetTexture("_MainTex")));

		Load("Level");
		Vector3 carColour = GameObject.Find("Player").GetComponent<N_PlayerControl>().SahinGO.GetComponent<Renderer>().material.GetVector("_CarColor");
		// For colour 1 the car gets (0.54, 0, 0), the robot Mats[1] and the morph MatTex[1].
		Assert.Equal(new[] { 0.54f, 0f, 0f }, new[] { carColour.x, carColour.y, carColour.z });
		N_PlayerRobotMaterial robot = Find<N_PlayerRobotMaterial>("Robot");
		Assert.Same(robot.Mats[1], robot.GetComponent<Renderer>().material);
		Input.SetButton("TransformToCar", true);
		Engine.Run(0.1f);
		N_PlayerTransformMaterial morph = Find<N_PlayerTransformMaterial>("Transform");
		Assert.Same(morph.MatTex[1], morph.GetComponent<Renderer>().material.GetTexture("_MainTex"));
	}

	[Fact]
	public void TheLevelChoiceSavesTheRoadAndLoadsItsLevelAndTheOlderSelectorLoadsItsLevels() {
		Load("Level_Selector");
		M_Level_Selector selector = Find<M_Level_Selector>("LevelSelector");
		// The selector UI is hidden at start and shown within 0.5 s.
		Assert.False(selector.LSUI.activeSelf);
		Engine.Run(0.5f);
		Assert.True(selector.LSUI.activeSelf);
		selector.RockyWay();
		Assert.True(selector.WayUI.activeSelf);
		Assert.False(selector.LandUI.activeSelf);
		// TwoWay saves WayDirection 2 and OneWay saves 1. The chosen level loads on the next
		// frame.
		selector.TwoWay();
		Engine.RunFrame();
		Assert.Equal("Level_Desert", Engine.LoadedScene);
		Assert.Equal("Level_Desert", PlayerPrefs.GetString("Level_Name"));
		Assert.Equal(2, PlayerPrefs.GetInt("WayDirection"));

		Load("Level_Selector");
		selector = Find<M_Level_Selector>("LevelSelector");
		selector.BridgeWay();
		selector.OneWay();
		Engine.RunFrame();
		Assert.Equal("Level_Bridge", Engine.LoadedScene);
		Assert.Equal(1, PlayerPrefs.GetInt("WayDirection"));

		// This selector needs its three UI objects before its Start frame runs.
		LevelSelector older = new GameObject("OlderSelector").AddComponent<LevelSelector>();
		older.LSUI = new GameObject("LSUI");
		older.WayUI = new GameObject("WayUI");
		older.LandUI = new GameObject("LandUI");
		Engine.RunFrame();
		older.RockyWay();
		older.TwoWay();
		Engine.RunFrame();
		Assert.Equal("Level_2", Engine.LoadedScene);
		Assert.NotNull(GameObject.Find("Player"));
		// Two-way choice gives every pooled car a CarDrive_TWays.
		Assert.All(Find<N_CarPool>("Spawner").Cars, car => Assert.NotNull(car.GetComponent<CarDrive_TWays>()));
	}
}
