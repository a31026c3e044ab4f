/*
 * Tests that load the menu, level and game-over scenes, run the engine for set times, then read
 * each AudioSource's Played list, clip, volume and mute flag, and transform angles, to see audio
 * and effects follow the "LangInt", "Music" and "SFX" prefs. Prefs set before a Load are in place
 * when that scene's Start runs, and they persist across later Loads within the same test.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SoundAndEffectTests : SceneTest {

	[Fact]
	public void VoiceAndMusicFollowTheLanguageAndTheMenuPlaysItsBackground() {
		PlayerPrefs.SetInt("LangInt", 1);
		PlayerPrefs.SetInt("Music", 1);
		Load("Menu");
		Voice voice = Find<Voice>("Voice");
		// Assert.Single with a predicate demands that exactly one played clip is a menu voice.
		Engine.Run(4.1f);
		Assert.Single(voice.GetComponent<AudioSource>().Played, c => voice.menuVoices.Contains(c));
		AudioSource music = Find<AudioSource>("Music");
		Assert.Same(Find<Music>("Music").musics[0], music.clip);
		Assert.Equal(0.2f, music.volume);
		Assert.True(music.isPlaying);
		M_Background_Voice background = Find<M_Background_Voice>("Background");
		Assert.Equal(new[] { background.background }, background.GetComponent<AudioSource>().Played);

		// LangInt 0 flips the expectations: no voice, the second music clip at half the volume
		// (0.1 against 0.2), and no game-over voice. Music stays 1 from the first half.
		PlayerPrefs.SetInt("LangInt", 0);
		Load("Menu");
		Engine.Run(4.1f);
		Assert.Empty(Find<AudioSource>("Voice").Played);
		Assert.Same(Find<Music>("Music").musics[1], Find<AudioSource>("Music").clip);
		Assert.Equal(0.1f, Find<AudioSource>("Music").volume);
		Load("GameOver");
		Engine.Run(2.1f);
		Assert.Empty(Find<AudioSource>("GOVoice").Played);
		PlayerPrefs.SetInt("LangInt", 1);
		Load("GameOver");
		Engine.Run(2.1f);
		Assert.Single(Find<AudioSource>("GOVoice").Played);
	}

	[Fact]
	public void RobotStepsEnginePitchAndMutingFollowTheRun() {
		Load("Level");
		N_GameManager manager = Find<N_GameManager>("GameManager");
		GameObject player = GameObject.Find("Player");
		AudioSource steps = Find<AudioSource>("Robot");
		AudioSource engine = player.GetComponent<N_PlayerControl>().SahinGO.GetComponent<AudioSource>();
		// This extra SFXSound sits beside the N_SFXSound already on the engine object, so the menu
		// flag is set on both further down.
		SFXSound older = engine.gameObject.AddComponent<SFXSound>();
		// Before Land the player has not touched the ground, so steps stay muted and silent.
		Engine.Run(0.5f);
		Assert.True(steps.mute);
		Assert.Empty(steps.Played);
		Land();
		Engine.Run(1f);
		Assert.False(steps.mute);
		Assert.InRange(steps.Played.Count, 2, 4);
		// The pitch rises with speed: a PlayerSpeed of 13 gives 1 + 13/65 = 1.2.
		Assert.Equal(1f + manager.PlayerSpeed / 65f, engine.pitch);

		engine.gameObject.SetActive(true);
		Engine.RunFrame();
		Assert.False(engine.mute);
		Find<M_PauseMenu>("PauseMenu").PauseButton();
		Engine.RunFrame();
		Assert.True(engine.mute);
		// The menu flag unmutes the engine while the game is still paused.
		older.menu = true;
		engine.GetComponent<N_SFXSound>().menu = true;
		Engine.RunFrame();
		Assert.False(engine.mute);
		// With menu cleared, SFX pref 1 and SFXB false, the engine ends up muted again.
		PlayerPrefs.SetInt("SFX", 1);
		older.menu = false;
		engine.GetComponent<N_SFXSound>().menu = false;
		Find<M_PauseMenu>("PauseMenu").PauseButton();
		manager.SFXB = false;
		Engine.RunFrame();
		Assert.True(engine.mute);
	}

	[Fact]
	public void SfxIsOnAtZeroAndMusicIsOnAtOne() {
		Load("Level");
		Assert.True(Find<N_GameManager>("GameManager").SFXB);
		Assert.False(Find<N_GameManager>("GameManager").MusicB);
		Load("GameOver");
		Assert.True(Find<M_GO_Menu>("GOMenu").SFXB);
		Assert.False(Find<M_GO_Menu>("GOMenu").MusicB);
		Assert.Single(Find<AudioSource>("GOManager").Played);
		Load("Menu");
		Assert.False(Find<AudioSource>("Music").isPlaying);

		// Setting both prefs to 1 reverses every flag and stops the game-over and background
		// clips.
		PlayerPrefs.SetInt("SFX", 1);
		PlayerPrefs.SetInt("Music", 1);
		Load("Level");
		Assert.False(Find<N_GameManager>("GameManager").SFXB);
		Assert.True(Find<N_GameManager>("GameManager").MusicB);
		Load("GameOver");
		Assert.False(Find<M_GO_Menu>("GOMenu").SFXB);
		Assert.True(Find<M_GO_Menu>("GOMenu").MusicB);
		Assert.Empty(Find<AudioSource>("GOManager").Played);
		Load("Menu");
		Assert.Empty(Find<AudioSource>("Background").Played);
		Assert.True(Find<AudioSource>("Music").isPlaying);
	}

	[Fact]
	public void BiasSpinShadowWheelTiltAndFpsLabel() {
		Load("Level");
		Assert.Equal(-0.5f, GameObject.Find("RoadA").GetComponent<Renderer>().material.GetTexture("_BumpMap").mipMapBias);
		GameObject menuRoad = new GameObject("MenuRoad");
		menuRoad.AddComponent<Renderer>().material.mainTexture = new Texture2D("road");
		menuRoad.AddComponent<MenuRoadBlur>();
		RotateObject spinner = new GameObject("Spinner").AddComponent<RotateObject>();
		GameObject parent = new GameObject("Parent");
		// A 30 degree yaw on the parent should appear as the shadow's y angle beside its fixed 90
		// degree x.
		parent.transform.rotation = Quaternion.Euler(0f, 30f, 0f);
		GameObject.Find("Shadow").GetComponent<N_ShadowRotater>().PlayerParent = parent;
		GameObject car = GameObject.Find("Player").GetComponent<N_PlayerControl>().SahinGO;
		car.SetActive(true);
		// Gas held and full right steer for one frame start the wheel animation, and over two
		// seconds tilt the car to x 358.5 (-1.5) and y 3.
		Input.SetButton("Gas", true);
		Input.SetAxis("Horizontal", 1f);
		Engine.RunFrame();
		Assert.Equal(-10f, menuRoad.GetComponent<Renderer>().material.mainTexture.mipMapBias);
		Assert.Equal(340f, GameObject.Find("Coin1").transform.eulerAngles.x, 2);
		Assert.Equal(1f, spinner.transform.localEulerAngles.z, 2);
		Vector3 shadow = GameObject.Find("Shadow").transform.eulerAngles;
		Assert.Equal(new[] { 90f, 30f }, new[] { shadow.x, shadow.y }.Select(a => (float)System.Math.Round(a, 2)));
		Assert.Equal("teker", Find<Animation>("Wheel").Playing);
		Engine.Run(2f);
		Vector3 tilt = car.transform.eulerAngles;
		Assert.Equal(360f - 1.5f, tilt.x, 1);
		Assert.Equal(3f, tilt.y, 1);
		// A 16.7 ms frame is reported as 60 fps.
		Assert.Equal("16.7 ms (60 fps)", GUI.Labels.Single());
	}
}
