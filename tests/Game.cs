using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the game as the player program does, with fresh saved data, and drives it.
public abstract class Game
{
	protected GameSuv game;

	protected Game()
	{
		Environment.SetEnvironmentVariable("SUV_PREFS", Path.Combine(Path.GetTempPath(), "suv-test-" + Guid.NewGuid() + ".txt"));
		game = Program.Start();
	}

	protected static void Run(params string[] lines)
	{
		foreach(string line in lines) Program.Run(line);
	}
}
