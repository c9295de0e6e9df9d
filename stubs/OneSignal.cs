// Stand-in for the OneSignal push service: keeps the handler that notifications are delivered to, and the tags sent.
using System.Collections.Generic;

public static class OneSignal
{
	public delegate void NotificationReceived(string message, Dictionary<string, object> additionalData, bool isActive);

	public static NotificationReceived received;
	public static Dictionary<string, string> tags = new Dictionary<string, string>();

	public static void Init(string appId, string googleProjectNumber, NotificationReceived handler)
	{
		received = handler;
	}

	public static void EnableVibrate(bool enabled)
	{
	}

	public static void EnableInAppAlertNotification(bool enabled)
	{
	}

	public static void SendTag(string key, string value)
	{
		tags[key] = value;
	}
}
