// Stand-in for the SociatyAndroid plugin's local notifications: a scheduled notification is kept
// as state (by id, with the time it is due and its texts) until it is cancelled; none is shown.
using System;
using System.Collections.Generic;

public static class SociatyAndroid
{
	public class Notification
	{
		public int id;
		public DateTime due;
		public string title;
		public string subtitle;
		public string tickerText;
	}

	static Dictionary<int, Notification> mScheduled = new Dictionary<int, Notification>();

	/// <summary>
	/// The notifications scheduled and not cancelled, by id.
	/// </summary>
	public static IReadOnlyDictionary<int, Notification> scheduledNotifications
	{
		get { return mScheduled; }
	}

	/// <summary>
	/// Schedules a notification the given seconds from now; one already scheduled under the id is replaced.
	/// </summary>
	public static void scheduleNotification(int id, long secondsFromNow, string title, string subtitle, string tickerText)
	{
		Notification notification = new Notification();
		notification.id = id;
		notification.due = DateTime.Now.AddSeconds(secondsFromNow);
		notification.title = title;
		notification.subtitle = subtitle;
		notification.tickerText = tickerText;
		mScheduled[id] = notification;
	}

	public static void cancelNotification(int id)
	{
		mScheduled.Remove(id);
	}
}
