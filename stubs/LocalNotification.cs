// Stand-in for the device's local notification scheduler: keeps what is scheduled.
using System.Collections.Generic;

public static class LocalNotification
{
	public static List<(int id, int delay, string message)> scheduled = new List<(int id, int delay, string message)>();
	static int lastId;

	public static int SendNotification(int delay, string message)
	{
		scheduled.Add((++lastId, delay, message));
		return lastId;
	}

	public static void CancelAllNotifications()
	{
		scheduled.Clear();
	}
}
