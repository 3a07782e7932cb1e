// Stand-in for the Prime31 Etcetera Android plugin's EtceteraAndroidManager: the events the
// plugin raises. alertButtonClicked is where the device reports a tap on a button of the alert
// that EtceteraAndroid.showAlert put up; it closes the alert and raises alertButtonClickedEvent
// with the button's text.
using System;

public static class EtceteraAndroidManager
{
	public static event Action<string> alertButtonClickedEvent;

	public static void alertButtonClicked(string buttonText)
	{
		if (!EtceteraAndroid.alertShowing)
			return;
		if (buttonText != EtceteraAndroid.alertPositiveButton && buttonText != EtceteraAndroid.alertNegativeButton)
			return;

		EtceteraAndroid.alertShowing = false;
		if (alertButtonClickedEvent != null)
			alertButtonClickedEvent(buttonText);
	}
}
