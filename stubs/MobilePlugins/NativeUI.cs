// Stand-in for the mobile plug-ins' native dialogs, sharing, store pages and status bar: a device,
// not rebuilt. Each prints what the device would show and keeps the last one for the host; a
// popup stays on screen (NativePopup.Showing) until the host answers it as the player's tap.
using System;

public enum MNDialogResult { RATED, REMIND, DECLINED, YES, NO }

public enum IOSDialogResult { RATED, REMIND, DECLINED, YES, NO }

public abstract class NativePopup {
	public static NativePopup Showing;
	public string Title;
	public string Message;

	protected NativePopup(string kind, string title, string message) {
		Title = title;
		Message = message;
		Showing = this;
		Console.WriteLine(kind + ": " + title + " / " + message);
	}

	/// <summary>The player's tap: closes the popup and raises its OnComplete.</summary>
	public void Answer(MNDialogResult result) {
		Showing = null;
		Complete(result);
	}

	protected abstract void Complete(MNDialogResult result);
}

public class MobileNativeDialog : NativePopup {
	public event Action<MNDialogResult> OnComplete;

	public MobileNativeDialog(string title, string message) : base("Dialog", title, message) {
	}

	protected override void Complete(MNDialogResult result) {
		OnComplete?.Invoke(result);
	}
}

public class MobileNativeRateUs : NativePopup {
	public event Action<MNDialogResult> OnComplete;
	public string AppUrl;

	public MobileNativeRateUs(string title, string message) : base("Rate us", title, message) {
	}

	public void SetAndroidAppUrl(string url) {
		AppUrl = url;
	}

	protected override void Complete(MNDialogResult result) {
		OnComplete?.Invoke(result);
	}
}

public class AndroidMessage : NativePopup {
	public event Action OnComplete;

	AndroidMessage(string title, string message) : base("Message", title, message) {
	}

	public static AndroidMessage Create(string title, string message) {
		return new AndroidMessage(title, message);
	}

	protected override void Complete(MNDialogResult result) {
		OnComplete?.Invoke();
	}
}

public static class AN_PoupsProxy {
	public static string Last;

	public static void showMessage(string title, string message) {
		Last = title + ": " + message;
		Console.WriteLine("Popup message: " + Last);
	}
}

public static class UM_ShareUtility {
	public static string Last;

	public static void ShareMedia(string caption, string message) {
		Last = caption + ": " + message;
		Console.WriteLine("Share: " + Last);
	}
}

public static class AndroidSocialGate {
	public static string Last;

	public static void StartShareIntent(string caption, string message, string subject) {
		Last = caption + ": " + message;
		Console.WriteLine("Share intent: " + Last);
	}
}

public static class AndroidNativeUtility {
	public static string Last;

	public static void OpenAppRatingPage(string url) {
		Last = url;
		Console.WriteLine("Store page: " + url);
	}

	public static void ShowPreloader(string title, string message) {
		Last = title + ": " + message;
		Console.WriteLine("Preloader: " + Last);
	}

	public static void HidePreloader() {
		Console.WriteLine("Preloader hidden");
	}
}

public static class SA_StatusBar {
	public static string text;
}
