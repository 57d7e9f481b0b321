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

	// Easy stages 1..n cleared with three stars
	protected static List<string> Cleared(int n)
	{
		List<string> saved = new List<string>();
		saved.Add("EndTutorial=True");
		for(int i = 1; i <= n; i++) saved.Add("StarNum-Stage_Easy_Penguin" + i + "=3");
		return saved;
	}

	// From the map, the newest open stage through its intro to the fight
	protected void StartNewestStage()
	{
		Run("frames 140", "tap btn-play", "tap btn-easy", "frames 1");
		Click(Engine.Drawn.FindLast(r => r.button && r.image == "bth-course"));
		Run("frames 230");
		Assert.Equal(BattleState.BattleNow, (BattleState)game.GetGameModeState());
	}

	// Sends a member over the sea; with the player's bat as the last hit when byPlayer
	protected void IntoSea(int member, bool byPlayer)
	{
		Character c = game.GetMemberCharacter(member);
		if(byPlayer) c.SetLastContactCharacter(game.GetPlayerCharacter(), SmashType.Bat);
		c.transform.position = new Vector3(0, 1, 30);
	}

	// The player takes an item from a box, walks up to the first enemy from the camera's side (so
	// that the press on the item, which walks on behind it, faces the enemy) and uses the item
	protected void UseItemOnTheEnemy(string item)
	{
		Character player = game.GetPlayerCharacter();
		Character enemy = game.GetMemberCharacter(1);
		for(int n = 0; n < 300 && enemy.IsAlive(); n++)
		{
			// from a side or behind: round by a point further off
			bool before = player.transform.position.z < enemy.transform.position.z - 1;
			Vector3 front = enemy.transform.position - new Vector3(0, 0, before ? 1.2f : 2.5f);
			Vector3 gap = front - player.transform.position;
			gap.y = 0;
			GameObject box = ItemBoxNear(player.transform.position, 100);
			if(player.GetState() != CharacterState.Normal) Run("frames 5");
			else if(!player.IsEquipSmash()) Press(box ? box.transform.position : player.transform.position, 5);
			else if(!before || gap.magnitude > 0.4f) Press(front, 3);
			else
			{
				Run("tap " + item, "frames 30");
				return;
			}
		}
	}

	protected static GameObject ItemBoxNear(Vector3 point, float distance)
	{
		foreach(Transform t in Gm.ctrl._stageTransform)
		{
			if(t.GetComponent<ItemBox>() && Vector3.Distance(t.position, point) < distance) return t.gameObject;
		}
		return null;
	}

	// Presses the screen where a point of the world is seen, then runs frames
	static void Press(Vector3 point, int frames)
	{
		Vector3 v = Camera.main.WorldToViewportPoint(point);
		Run(string.Format(CultureInfo.InvariantCulture, "click {0} {1}", v.x, 1 - v.y), "frames " + frames);
	}

	// Every enemy into the sea by the player's hand, then on to the result
	protected void KnockAllOut()
	{
		for(int i = 1; game.GetMemberCharacter(i) != null; i++) IntoSea(i, true);
		for(int n = 0; n < 300 && game.GetGameMode() == GameMode.Battle; n++) Run("frames 1");
	}
}
