using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the game as the player program does, with fresh saved data, and drives it.
public abstract class Game : IDisposable
{
	protected GameSuv game;
	protected List<string> log = new List<string>();
	string _prefs;
	Action<string> _oldLog;

	protected Game()
	{
		_prefs = Path.Combine(Path.GetTempPath(), "suv-test-" + Guid.NewGuid() + ".txt");
		Environment.SetEnvironmentVariable("SUV_PREFS", _prefs);
		_oldLog = Engine.OnLog;
		Engine.OnLog = log.Add;
		game = Program.Start();
	}

	// No script may have thrown (the engine logs it and goes on)
	public void Dispose()
	{
		Engine.OnLog = _oldLog;
		File.Delete(_prefs);
		Assert.DoesNotContain(log, l => l.StartsWith("EXCEPTION"));
	}

	protected static void Run(params string[] lines)
	{
		foreach(string line in lines) Program.Run(line);
	}

	// Starts again from the data saved so far plus "Key=Value" lines (a number is saved as an int)
	protected void Relaunch(params string[] saved)
	{
		foreach(string s in saved)
		{
			string[] kv = s.Split('=');
			int n;
			File.AppendAllText(_prefs, (int.TryParse(kv[1], out n) ? "I\t" : "S\t") + kv[0] + "\t" + kv[1] + "\n");
		}
		game = Program.Start();
	}

	// What the last frame drew with this image
	protected static List<DrawRecord> Drawn(string image)
	{
		return Engine.Drawn.FindAll(r => r.image == image);
	}

	// Clicks the centre of a drawn rect
	protected static void Click(DrawRecord r)
	{
		Run(string.Format(CultureInfo.InvariantCulture, "click {0} {1}", (r.rect.x + r.rect.width / 2) / Screen.width, (r.rect.y + r.rect.height / 2) / Screen.height));
	}

	// Stage 1 on Easy, its advice already seen: Play, Easy, opening skipped, VS intro, FIGHT
	protected void StartBattle()
	{
		Relaunch("EndTutorial=True", "ShowAdvice-Stage_1=True");
		Run("frames 140", "tap btn-play", "tap btn-easy", "tap btn-progress", "frames 150");
	}

	// Sends a member over the sea; with the player's bat as the last hit when byPlayer
	protected void IntoSea(int member, bool byPlayer)
	{
		Character c = game.GetMemberCharacter(member);
		if(byPlayer) c.SetLastContactCharacter(game.GetPlayerCharacter(), SmashType.Bat);
		c.transform.position = new Vector3(0, 1, 30);
	}

	// Every enemy into the sea by the player's hand, then on to the result
	protected void KnockAllOut()
	{
		for(int i = 1; game.GetMemberCharacter(i) != null; i++) IntoSea(i, true);
		for(int n = 0; n < 300 && game.GetGameMode() == GameMode.Battle; n++) Run("frames 1");
	}
}
