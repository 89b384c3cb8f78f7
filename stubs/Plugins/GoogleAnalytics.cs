// Stand-in for the Google Analytics plug-in: prints each screen view and event it is sent.
using System;

public static class GoogleAnalytics
{
	public static void LogScreenView(string title)
	{
		Console.WriteLine("GoogleAnalytics: screen view " + title);
	}

	public static void LogEvent(string category, string action, string label, long value)
	{
		Console.WriteLine("GoogleAnalytics: event " + category + " / " + action + " / " + label + " / " + value);
	}
}
