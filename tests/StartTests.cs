/*
 * Checks the splash scene on a first launch under Turkish UI culture: it stores LangInt 1,
 * connects the services and initializes ads within 0.9 s, then moves to the menu by 1.1 s.
 */
using System.Globalization;
using SA.Common.Pattern;
using UnityEngine;
using Xunit;

public class StartTests : SceneTest {

	[Fact]
	public void SplashStoresTheSystemLanguageOnFirstLaunchConnectsAndLoadsTheMenu() {
		CultureInfo.CurrentUICulture = new CultureInfo("tr-TR");
		Engine.Load("Splash");
		Engine.Run(0.9f);
		Assert.Equal("Splash", Engine.LoadedScene);
		Assert.Equal(1, PlayerPrefs.GetInt("LangInt"));
		Assert.Equal(UM_ConnectionState.CONNECTED, Singleton<UM_GameServiceManager>.Instance.ConnectionSate);
		Assert.True(UM_AdManager.Initialized);
		Engine.Run(0.2f);
		Assert.Equal("Menu", Engine.LoadedScene);

		// The stored value survives a relaunch under another culture.
		CultureInfo.CurrentUICulture = new CultureInfo("ru-RU");
		Engine.Load("Splash");
		Engine.RunFrame();
		Assert.Equal(1, PlayerPrefs.GetInt("LangInt"));
	}
}
