using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays one run as a player would: the menu, the level choice, a drive with a coin and a crash,
/// and the game-over count. Collisions and triggers that Unity's physics would find are delivered
/// here.
/// </summary>
public static class Program {

	static HashSet<GameObject> touching = new HashSet<GameObject>();

	public static void Main() {
		Scenes.Register();
		Engine.Load("Splash");
		RunUntil("Menu");
		Engine.Run(1f);
		GameObject.Find("MenuManager").GetComponent<MenuManager>().Play();
		RunUntil("Level_Selector");
		Engine.Run(0.6f);
		M_Level_Selector selector = GameObject.Find("LevelSelector").GetComponent<M_Level_Selector>();
		selector.BridgeWay();
		selector.OneWay();
		RunUntil("Level_Bridge");

		Engine.RunFrame();
		GameObject player = GameObject.Find("Player");
		player.SendMessage("OnCollisionEnter", new Collision(GameObject.Find("Ground")));
		Input.SetButton("Gas", true);
		for (int second = 1; second <= 12; second++) {
			Drive(player, 1f);
			Console.WriteLine("{0,2} s  speed {1}  passed cars {2}  coins {3}  score {4}", second,
				Shown("HizText"), Shown("SollamaText"), Shown("AltinText"), Shown("ScoreText"));
		}
		Console.WriteLine("Steering off the road");
		Input.SetAxis("Horizontal", 1f);
		while (Engine.LoadedScene != "GameOver") {
			Drive(player, Engine.FrameTime);
		}
		Input.SetButton("Gas", false);
		Input.SetAxis("Horizontal", 0f);
		Engine.Run(7f);
		Console.WriteLine("Saved score {0}, high score {1}", PlayerPrefs.GetInt("GO_LevelScore"), PlayerPrefs.GetInt("HighScore"));
	}

	static void RunUntil(string scene) {
		while (Engine.LoadedScene != scene) {
			Engine.RunFrame();
		}
	}

	static string Shown(string label) {
		return GameObject.Find(label).GetComponent<Text>().text;
	}

	/// <summary>Runs frames and delivers a coin's trigger when the player comes into it.</summary>
	static void Drive(GameObject player, float seconds) {
		for (int frame = 0; frame < Math.Round(seconds / Engine.FrameTime); frame++) {
			Engine.RunFrame();
			if (Engine.LoadedScene == "GameOver") {
				return;
			}
			foreach (GameObject coin in GameObject.FindGameObjectsWithTag("Coin")) {
				Vector3 distance = coin.transform.position - player.transform.position;
				bool inside = Math.Abs(distance.x) < 1.5f && Math.Abs(distance.z) < 2f;
				if (inside && touching.Add(coin)) {
					coin.SendMessage("OnTriggerEnter", player.GetComponent<BoxCollider>());
				} else if (!inside) {
					touching.Remove(coin);
				}
			}
		}
	}
}
