using System;
using System.Globalization;
using SA.Common.Pattern;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a fresh launch: no scene, no saved prefs, the services signed out, no ad
/// loaded and no popup on screen.
/// </summary>
public abstract class SceneTest : IDisposable {

	protected SceneTest() {
		Engine.Reset();
		Scenes.Register();
		UM_GameServiceManager services = Singleton<UM_GameServiceManager>.Instance;
		services.ConnectionSate = UM_ConnectionState.DISCONNECTED;
		services.Scores.Clear();
		services.ShownLeaderboard = null;
		UM_AdManager.Initialized = false;
		UM_AdManager.Loaded = false;
		UM_AdManager.NoFill = false;
		UM_AdManager.Shown = 0;
		NativePopup.Showing = null;
	}

	public void Dispose() {
		CultureInfo.CurrentUICulture = CultureInfo.InvariantCulture;
	}
}
