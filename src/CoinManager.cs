using UnityEngine;

/// <summary>
/// Adds each coin picked up to the GameManager's Coins.
/// </summary>
public class CoinManager : MonoBehaviour {

	private GameManager GM;

	void Start () {
		GM = GameObject.Find("GameManager").GetComponent<GameManager>();
	}

	public void GetCoin () {
		GM.Coins++;
	}
}
