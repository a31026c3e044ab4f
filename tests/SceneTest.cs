using System;
using System.Globalization;
using SA.Common.Pattern;
using UnityEngine;
using UnityEngine.UI;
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
		UnityEngine.Random.InitState(1);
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

	protected static T Find<T>(string name) {
		return GameObject.Find(name).GetComponent<T>();
	}

	protected static string Shown(string label) {
		return Find<Text>(label).text;
	}

	/// <summary>Loads the scene and runs its first frame, so every Start has run.</summary>
	protected static void Load(string scene) {
		Engine.Load(scene);
		Engine.RunFrame();
	}

	/// <summary>The player's wheels or feet touch the ground, as Unity's physics would report it.</summary>
	protected static void Land() {
		GameObject.Find("Player").SendMessage("OnCollisionEnter", new Collision(GameObject.Find("Ground")));
	}

	public void Dispose() {
		CultureInfo.CurrentUICulture = CultureInfo.InvariantCulture;
	}
}
