/*
 * Drives native Android dialogs: a rating prompt, a page opened through
 * AndroidNativeUtility.OpenAppRatingPage with one of two URLs, and a two-button dialog whose YES
 * answer quits the application. URLs and dialog texts come from the M_GlobalMenuActions component
 * on the same object. Awake looks that component up, so every public method depends on Awake
 * having run. Answers arrive later through the OnComplete handlers in the events section.
 */
using UnityEngine;

public class AndroidPopUp : MonoBehaviour {
		
	private string rateUrl;
	private string devUrl;
	
	private M_GlobalMenuActions GD;
	
	private string rateText  = "Sahin Abinize Oy verin";

	void Awake() {
		GD = GetComponent<M_GlobalMenuActions>();		
	}
	
	
	//--------------------------------------
	//  BASIC API EXAMPLES
	//--------------------------------------	
	
	
	public void RateDialogPopUp() {
		Debug.Log("RateDialogPopUp");
		// The URL is read from GD on every call rather than cached in Awake, so later changes to
		// Android_Rate_URL are picked up.
		rateUrl = GD.Android_Rate_URL;
		MobileNativeRateUs pop  = new MobileNativeRateUs("Like this game?", "Please rate to support future updates!");
		pop.SetAndroidAppUrl(rateUrl);
        // The prompt only reports back through this event, so OnRatePopUpClose runs once the user
        // answers.
        pop.OnComplete += OnRatePopUpClose;
	}
	
	public void OpenRatingPage() {
		rateUrl = GD.Android_Rate_URL;
		Debug.Log("OpenRatingPage"+rateUrl);
		AndroidNativeUtility.OpenAppRatingPage(rateUrl);
	}
	
	public void OpenDeveloperPage() {
		// This uses the same rating-page call as OpenRatingPage, only with the second URL from GD.
		devUrl = GD.Android_DigerOyunlar_URL;
		Debug.Log("OpenDeveloperPage"+ devUrl);
		AndroidNativeUtility.OpenAppRatingPage(devUrl);
	}
	
	public void DialogPopUp() {
		Debug.Log("cikis");
		MobileNativeDialog CikisDialog  = new MobileNativeDialog(GD.Cikis, GD.Cikis2);
        // OnDialogClose quits the application on YES and does nothing on NO.
        CikisDialog.OnComplete += OnDialogClose;
	}
	
	private void MessagePopUp() {
		AndroidMessage pop =  AndroidMessage.Create ("Message Titile", "Message message");
		pop.OnComplete += OnMessageClose;		
	}
	
	
	//--------------------------------------
	//  Helpers
	//--------------------------------------		
	
	//will be used to add some delay between pop ups
	private void ShowPreloader() {
		// The hide is scheduled before the preloader is shown, so it closes after 2 seconds
		// whatever happens in between.
		Invoke("HidePreloader", 2);
		AndroidNativeUtility.ShowPreloader("Loading", "Wait 2 seconds please");
	}
	
	//I'm hiding preloader on timeout and not waiting untill the result recived 
	//to make sure we gona craze it any way.
	private void HidePreloader() {
		AndroidNativeUtility.HidePreloader();
	}	
	
	//--------------------------------------
	//  EVENTS
	//--------------------------------------	

	private void OnRatePopUpClose(MNDialogResult result) {
		//parsing result
		switch(result) {
		case MNDialogResult.RATED:
			Debug.Log ("RATED button pressed");
			break;
		case MNDialogResult.REMIND:
			Debug.Log ("REMIND button pressed");
			
			break;
		case MNDialogResult.DECLINED:
			Debug.Log ("DECLINED button pressed");
			
			break;
		}
		
		// This runs after the switch for every result, including values no case matches, so a
		// result message is shown for any answer.
		AN_PoupsProxy.showMessage("Result",  result.ToString() + " button pressed"); 
	}
	
	private void OnDialogClose(MNDialogResult result) {

		//parsing result
		switch(result) {
		case MNDialogResult.YES:
			Application.Quit();
			break;
		case MNDialogResult.NO:
			break;
		}	
	}	
	
	private void OnMessageClose() {
		AN_PoupsProxy.showMessage("Result", "Message Closed"); 	
	}	
}
