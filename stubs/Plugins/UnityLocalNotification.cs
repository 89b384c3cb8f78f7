// Stand-in for the local-notification plug-in: prints each notification it is asked to schedule.
using System;
using UnityEngine;

public static class UnityLocalNotification
{
	public enum NotificationExecuteMode
	{
		Inexact,
	}

	public static void SendNotification(int id, long delay, string title, string message, Color32 bgColor, bool sound, bool vibrate, bool lights, string bigIcon, NotificationExecuteMode executeMode)
	{
		Console.WriteLine("UnityLocalNotification: #" + id + " in " + delay + " s: " + title + ": " + message);
	}
}
