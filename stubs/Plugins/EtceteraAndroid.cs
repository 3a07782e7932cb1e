// Stand-in for the Prime31 Etcetera Android plugin's EtceteraAndroid: the native alert dialog,
// kept as state (the alert on screen and its buttons); nothing is shown. The player's answer comes
// in through EtceteraAndroidManager.alertButtonClicked.
public static class EtceteraAndroid
{
	public static bool alertShowing { get; internal set; }
	public static string alertTitle { get; private set; }
	public static string alertMessage { get; private set; }
	public static string alertPositiveButton { get; private set; }
	public static string alertNegativeButton { get; private set; }

	public static void showAlert(string title, string message, string positiveButton, string negativeButton)
	{
		alertTitle = title;
		alertMessage = message;
		alertPositiveButton = positiveButton;
		alertNegativeButton = negativeButton;
		alertShowing = true;
	}
}
