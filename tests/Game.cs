using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A first launch of the game, with the scene that the example builds, on PlayerPrefs of its own;
/// commands run as the example runs them, and what the stand-ins print is kept.
/// </summary>
public class Game : IDisposable
{
	readonly StringWriter output = new StringWriter();

	readonly TextWriter console = Console.Out;

	public Game()
	{
		PlayerPrefs.FilePath = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
		Billing.answersPaid = false;
		AudioListener.volume = 1;
		Console.SetOut(output);
		Launch();
	}

	/// <summary>
	/// Quits and starts again, keeping PlayerPrefs.
	/// </summary>
	public void Launch()
	{
		PlayerPrefs.Save();
		Engine.Reset();
		PlayerPrefs.FilePath = PlayerPrefs.FilePath;
		Scene.Build();
		Engine.Frame(0);
	}

	/// <summary>
	/// Runs the commands and gives what was printed meanwhile.
	/// </summary>
	public string Do(params string[] commands)
	{
		int start = output.GetStringBuilder().Length;
		foreach (string command in commands)
		{
			Commands.Run(command);
		}
		return output.ToString().Substring(start);
	}

	public string Output { get { return output.ToString(); } }

	public GameNavigationController Navigation { get { return GameNavigationController.Instance; } }

	public GameManager Manager { get { return GameManager.Instance; } }

	public GameNavigationController.GameState TopState { get { return Navigation.states.Last(); } }

	public T Top<T>()
	{
		return Navigation.panels.Last().GetComponent<T>();
	}

	public void Dispose()
	{
		Engine.Reset();
		Console.SetOut(console);
		File.Delete(PlayerPrefs.FilePath);
	}
}
