// Does the Unity player's part: builds the scene, runs the frames, takes the mouse from a script
// (or standard input) and prints a trace of what the game does.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public static class Program
{
	static GameSuv _game;
	static string _mode = "";

	public static int Main(string[] args)
	{
		TextReader input = args.Length > 0 ? new StreamReader(args[0]) : Console.In;
		Start();
		string line;
		// Each input line is one command; frames pass only through frames, tap, click, hold and
		// drag, not on a clock as in a Unity player.
		while((line = input.ReadLine()) != null)
		{
			Run(line);
		}
		return 0;
	}

	// シーンを構築してゲームを始める
	public static GameSuv Start()
	{
		_mode = "";
		_game = Scene.Build();
		return _game;
	}

	// コマンドを一行実行する
	public static void Run(string line)
	{
		string[] word = line.Trim().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if(word.Length == 0 || word[0].StartsWith("#")) return;
		Console.WriteLine("> " + line.Trim());
		Run(word);
	}

	static float F(string s)
	{
		return float.Parse(s);
	}

	static void Run(string[] word)
	{
		switch(word[0])
		{
		case "frames":
			Frames(int.Parse(word[1]));
			break;
		case "tap":
			DrawRecord record = Find(word[1]);
			if(record == null) Console.WriteLine("error: nothing drawn as " + word[1]);
			else Click(record.rect.x + record.rect.width / 2, record.rect.y + record.rect.height / 2, 1);
			break;
		case "click":
			Click(F(word[1]) * Screen.width, F(word[2]) * Screen.height, 1);
			break;
		case "hold":
			Click(F(word[1]) * Screen.width, F(word[2]) * Screen.height, int.Parse(word[3]));
			break;
		case "drag":
			Drag(F(word[1]), F(word[2]), F(word[3]), F(word[4]), int.Parse(word[5]));
			break;
		case "look":
			foreach(DrawRecord r in Engine.Drawn)
			{
				string what = r.text != null && r.image == null ? "label \"" + r.text + "\"" : r.image;
				Console.WriteLine((r.button ? "  button " : "  ") + what + " (" + r.rect.x + ", " + r.rect.y + ", " + r.rect.width + ", " + r.rect.height + ")");
			}
			break;
		case "state":
			State();
			break;
		case "prefs":
			string path = Environment.GetEnvironmentVariable("SUV_PREFS") ?? "PlayerPrefs.txt";
			if(File.Exists(path)) Console.Write(File.ReadAllText(path));
			break;
		default:
			Console.WriteLine("error: unknown command " + word[0]);
			break;
		}
	}

	// 一フレームずつ進め、モードの変化を表示
	static void Frames(int n)
	{
		for(int i = 0; i < n; i++)
		{
			Engine.Frame();
			string mode = ModeText();
			if(mode != _mode)
			{
				Console.WriteLine("mode " + mode);
				_mode = mode;
			}
		}
	}

	static string ModeText()
	{
		GameMode mode = _game.GetGameMode();
		int state = _game.GetGameModeState();
		switch(mode)
		{
		case GameMode.Title: return mode + " " + (TitleState)state;
		case GameMode.Tutorial: return mode + " " + (TutorialState)state;
		case GameMode.Battle: return mode + " " + (BattleState)state;
		case GameMode.Result: return mode + " " + (ResultState)state;
		}
		return mode.ToString();
	}

	// 最後のフレームに描かれた画像（ボタンを優先）
	static DrawRecord Find(string name)
	{
		DrawRecord found = null;
		foreach(DrawRecord r in Engine.Drawn)
		{
			if(r.image == null || Path.GetFileName(r.image) != name) continue;
			if(r.button) return r;
			if(found == null) found = r;
		}
		return found;
	}

	// GUI座標（左上原点のピクセル）で押して、n フレーム後に離す
	static void Click(float x, float y, int n)
	{
		// Input counts y from the bottom, as Unity's mousePosition does, so the GUI y is flipped;
		// the button is held for n frames and released on one more.
		Engine.SetMouse(x, Screen.height - y, true);
		Frames(n);
		Engine.SetMouse(x, Screen.height - y, false);
		Frames(1);
	}

	static void Drag(float x1, float y1, float x2, float y2, int n)
	{
		for(int i = 0; i <= n; i++)
		{
			// With n of 0 the drag is a single pressed frame at the end point.
			float t = n > 0 ? (float)i / n : 1;
			Engine.SetMouse((x1 + (x2 - x1) * t) * Screen.width, (1 - (y1 + (y2 - y1) * t)) * Screen.height, true);
			Frames(1);
		}
		Engine.SetMouse(x2 * Screen.width, (1 - y2) * Screen.height, false);
		Frames(1);
	}

	static void State()
	{
		Console.WriteLine("  mode " + ModeText() + ", stage " + _game.GetStage() + ", difficulty " + Field(_game, "_difficultType")
			+ ", score " + Field(_game, "_score") + ", time " + Field(_game, "_battleTime"));
		for(int i = 0; ; i++)
		{
			Character c = _game.GetMemberCharacter(i);
			if(c == null) break;
			Vector3 p = c.transform.position;
			Console.WriteLine("  member " + i + ": " + c.GetCharacterType() + ", " + c.GetGroupType() + ", at (" + p.x.ToString("0.0") + ", " + p.y.ToString("0.0") + ", " + p.z.ToString("0.0")
				+ "), " + c.GetState() + ", hp " + Field(c, "_hp") + ", smash " + c.GetEquipSmashType());
		}
	}

	// 画面に出ない値は非公開のフィールドから読む
	static object Field(object o, string name)
	{
		for(Type t = o.GetType(); t != null; t = t.BaseType)
		{
			System.Reflection.FieldInfo f = t.GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public);
			if(f != null) return f.GetValue(o);
		}
		return "?";
	}
}
