// Stand-in for Unity's Application, Screen, Time, Debug, PlayerPrefs, Input and SceneManager: the
// members the game's scripts call. Prefs live in memory; what a device would open or quit is
// printed and kept for the host to read.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine {

	public enum SystemLanguage { English, Turkish, Spanish, Russian, Portuguese, ChineseSimplified, ChineseTraditional }

	public static class Application {
		public static string LastURL;
		public static bool QuitAsked;
		public static int targetFrameRate;

		/// <summary>The stand-in plays the scripts as the editor does, so no script kills the host.</summary>
		public static bool isEditor { get { return true; } }

		/// <summary>The machine's UI culture (LANG), as the device's language.</summary>
		public static SystemLanguage systemLanguage {
			get {
				CultureInfo culture = CultureInfo.CurrentUICulture;
				switch (culture.TwoLetterISOLanguageName) {
				case "tr": return SystemLanguage.Turkish;
				case "es": return SystemLanguage.Spanish;
				case "ru": return SystemLanguage.Russian;
				case "pt": return SystemLanguage.Portuguese;
				case "zh":
					bool traditional = culture.Name == "zh-TW" || culture.Name == "zh-HK" || culture.Name.StartsWith("zh-Hant");
					return traditional ? SystemLanguage.ChineseTraditional : SystemLanguage.ChineseSimplified;
				default: return SystemLanguage.English;
				}
			}
		}

		public static void LoadLevel(string name) {
			SceneManagement.SceneManager.LoadScene(name);
		}

		public static void OpenURL(string url) {
			LastURL = url;
			Console.WriteLine("Open URL: " + url);
		}

		public static void Quit() {
			QuitAsked = true;
			Console.WriteLine("Application quit");
		}
	}

	public static class Screen {
		public static int width = 1920;
		public static int height = 1080;
		public static int sleepTimeout;
	}

	public static class Time {
		internal static double now;
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1f;
		public static float time { get { return (float)now; } }
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}

	public static class PlayerPrefs {
		static Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static int GetInt(string key) {
			return prefs.TryGetValue(key, out object value) && value is int i ? i : 0;
		}

		public static void SetInt(string key, int value) {
			prefs[key] = value;
		}

		public static string GetString(string key) {
			return prefs.TryGetValue(key, out object value) && value is string s ? s : "";
		}

		public static void SetString(string key, string value) {
			prefs[key] = value;
		}

		public static void DeleteAll() {
			prefs.Clear();
		}

		/// <summary>The prefs live in memory here, so there is nothing to write.</summary>
		public static void Save() {
		}
	}

	public enum KeyCode { LeftArrow, RightArrow }

	/// <summary>The host sets keys, buttons and axes; a button is down in the frame it was pressed for.</summary>
	public static class Input {
		static HashSet<KeyCode> keys = new HashSet<KeyCode>();
		static Dictionary<string, int> buttons = new Dictionary<string, int>();
		static Dictionary<string, float> axes = new Dictionary<string, float>();

		public static bool GetKey(KeyCode key) {
			return keys.Contains(key);
		}

		public static bool GetButton(string buttonName) {
			return buttons.ContainsKey(buttonName);
		}

		public static bool GetButtonDown(string buttonName) {
			return buttons.TryGetValue(buttonName, out int frame) && frame == Engine.FrameCount;
		}

		public static float GetAxis(string axisName) {
			return axes.TryGetValue(axisName, out float value) ? value : 0f;
		}

		public static void SetKey(KeyCode key, bool held) {
			if (held) { keys.Add(key); } else { keys.Remove(key); }
		}

		public static void SetButton(string buttonName, bool held) {
			if (!held) {
				buttons.Remove(buttonName);
			} else if (!buttons.ContainsKey(buttonName)) {
				buttons[buttonName] = Engine.FrameCount;
			}
		}

		public static void SetAxis(string axisName, float value) {
			axes[axisName] = value;
		}

		internal static void Clear() {
			keys.Clear();
			buttons.Clear();
			axes.Clear();
		}
	}
}

namespace UnityEngine.SceneManagement {

	public static class SceneManager {
		/// <summary>Takes effect at the end of the frame, as in Unity.</summary>
		public static void LoadScene(string sceneName) {
			Engine.RequestLoad(sceneName);
		}
	}
}
