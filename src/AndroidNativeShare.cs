/*
 * Starts an Android share intent using the two text fields of the M_GlobalMenuActions component on
 * the same object, which Awake fetches.
 */
using UnityEngine;

public class AndroidNativeShare : MonoBehaviour {
	
	
	public Texture2D shareTexture;	

	private M_GlobalMenuActions GD;

	void Awake() {
		SA_StatusBar.text    = "Social Sharing scene is loaded";
		GD = GetComponent<M_GlobalMenuActions>();
	}	
	

	public void ShareText() {
		Debug.Log("ShareText");
		AndroidSocialGate.StartShareIntent(GD.Paylas, GD.Paylas2,  string.Empty);
	}		

}
