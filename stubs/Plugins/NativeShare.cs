// Stand-in for the native share-sheet plug-in: prints what it would share.
using System;

public class NativeShare
{
	public static readonly NativeShare Instance = new NativeShare();

	public void ShareScreenshotWithText(string text)
	{
		Console.WriteLine("NativeShare: shares a screenshot with the text: " + text);
	}
}
