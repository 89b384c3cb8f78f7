using System;
using UnityEngine;

/// <summary>
/// Does the engine's part: builds the scene, starts it, and runs the commands read from standard
/// input, one a line. The end of input quits, and PlayerPrefs are saved, as Unity does.
/// </summary>
public static class Program
{
	public static void Main()
	{
		Scene.Build();
		Engine.Frame(0);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			try
			{
				Commands.Run(line);
			}
			catch (Exception e)
			{
				Console.WriteLine("error: " + e);
			}
		}
		PlayerPrefs.Save();
	}
}
