/*
 * Checks game rules through what they save and draw: stars from the score, AddScore's rounding and
 * cap, the stage map's scroll limits, typed save keys and the course data table.
 */
using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;

public class RuleTests : Game
{
	// Stage 1 Easy: excellent score 20250, 90 s; the clear adds 10000 + 200 a second left.
	// Cleared with about 27 s left (15400 of bonus) after the points added here.
	[Theory]
	[InlineData(0, 1)]
	[InlineData(3800, 2)]
	[InlineData(6000, 3)]
	public void StarsComeFromTheScoreAgainstTheExcellentScore(int added, int stars)
	{
		StartBattle();
		game.GetMemberCharacter(1).SetStiff(SmashType.Bat, 100);	// the enemy stands by
		// 1800 frames with the enemy stunned use up time, so the clear bonus is fixed and only the
		// added points move the score against the excellent score.
		Run("frames 1800");
		game.AddScore(added);
		KnockAllOut();
		Assert.Equal(ResultState.Clear, (ResultState)game.GetGameModeState());
		Assert.Equal(stars, PlayerPrefs.GetInt("StarNum-Stage_Easy_Penguin1"));
		Run("frames 470");
		// Three star slots are drawn, each one lit or dark.
		Assert.Equal(stars, Drawn("result-star").Count);
		Assert.Equal(3 - stars, Drawn("result-darkstar").Count);
	}

	// A lost battle adds no clear bonus, so the saved high score is the sum itself
	[Theory]
	[InlineData(new int[] { 99, 100, 150, 1999 }, 2100)]
	[InlineData(new int[] { 99999, 99999 }, 99999)]
	public void AddScoreDropsUnderAHundredRoundsDownAndCaps(int[] amounts, int score)
	{
		StartBattle();
		// Traced: 99 is dropped, 100 stays, 150 becomes 100 and 1999 becomes 1900, so the sum is
		// 2100. Two adds of 99999 stop at the 99999 cap.
		foreach(int amount in amounts) game.AddScore(amount);
		IntoSea(0, false);
		Run("frames 100");
		Assert.Equal(ResultState.GameOver, (ResultState)game.GetGameModeState());
		Assert.Equal(score, PlayerPrefs.GetInt("HighScore-Stage_Easy_Penguin1"));
	}

	[Fact]
	public void StageMapScrollStopsAtBothEnds()
	{
		Relaunch("EndTutorial=True", "StarNum-Stage_Easy_Penguin1=1");
		Run("frames 140", "tap btn-play", "tap btn-easy", "frames 1");
		// The start island begins at the left edge of the screen.
		Assert.Equal(0, Drawn("course-icestart")[0].rect.x);

		// dragging right at the left end keeps the start in place
		Run("drag 0.1 0.5 0.9 0.5 10", "frames 60");
		Assert.Equal(0, Drawn("course-icestart")[0].rect.x);

		// far to the left: the map stops at 3.6459 screens, where the extra island is at 4.4271
		for(int i = 0; i < 6; i++) Run("drag 0.9 0.5 0.1 0.5 10");
		Run("frames 60");
		Assert.Empty(Drawn("course-icestart"));
		// Stopped at 3.6459 screens, the island at 4.4271 sits 0.7812 screen widths in, checked to
		// one decimal.
		Assert.Equal((4.4271f - 3.6459f) * Screen.width, Drawn("course-penguin")[0].rect.x, 1);

		// and back to the start
		for(int i = 0; i < 6; i++) Run("drag 0.1 0.5 0.9 0.5 10");
		Run("frames 60");
		Assert.Equal(0, Drawn("course-icestart")[0].rect.x);
	}

	[Fact]
	public void SaveDataKeepsEachKeyToItsType()
	{
		// The base class points SUV_PREFS at this test's own file.
		string file = System.Environment.GetEnvironmentVariable("SUV_PREFS");
		// Each key takes only its own type: a bool write to PlayNum, an int write to Mute, and
		// either kind to SoundState leave no line in the file.
		game.SaveDataBool(SaveDataType.PlayNum, true);
		game.SaveDataInt(SaveDataType.Mute, 5);
		game.SaveDataBool(SaveDataType.SoundState, true);
		game.SaveDataInt(SaveDataType.SoundState, 5);
		string saved = File.ReadAllText(file);
		Assert.DoesNotContain("S\tPlayNum", saved);
		Assert.DoesNotContain("I\tMute", saved);
		Assert.DoesNotContain("SoundState", saved);

		game.SaveDataInt(SaveDataType.PlayNum, 7);
		game.SaveDataBool(SaveDataType.Mute, true);
		Assert.Equal(7, game.LoadDataInt(SaveDataType.PlayNum));
		// Reading a key as the other type gives the default, false or 0.
		Assert.False(game.LoadDataBool(SaveDataType.PlayNum));
		Assert.True(game.LoadDataBool(SaveDataType.Mute));
		Assert.Equal(0, game.LoadDataInt(SaveDataType.Mute));
	}

	[Fact]
	public void CourseDataHoldsEachStagesRowAndZeroForAMissingOne()
	{
		// The test rewrites the course table beside the build and restores it in finally, so a
		// failed assertion still leaves the file whole.
		string path = Path.Combine(System.AppContext.BaseDirectory, "Resources/DataSuv/coursedata.txt");
		string original = File.ReadAllText(path);
		try
		{
			// the same data without stage 5's row
			File.WriteAllLines(path, System.Array.FindAll(original.Split('\n'), l => l.Length > 0 && !l.StartsWith("5,")));
			// With no lines, Relaunch only restarts, so the edited table is read.
			Relaunch();
			CourseData data = game.GetComponent<CourseData>();
			foreach(string line in File.ReadAllLines(path))
			{
				string[] f = line.Split(',');
				StageSuv stage = (StageSuv)int.Parse(f[0]);
				// The ground column is one-based in the file and zero-based in GroundType; columns
				// 2, 4 and 5 are not checked.
				Assert.Equal((GroundType)(int.Parse(f[1]) - 1), data.GetStageGround(stage));
				Assert.Equal((CharacterType)int.Parse(f[3]), data.GetStageCharacterType(stage, 1));
				Assert.Equal(float.Parse(f[6], CultureInfo.InvariantCulture), data.GetStageSelPX(stage));
				Assert.Equal(float.Parse(f[7], CultureInfo.InvariantCulture), data.GetStageSelPY(stage));
				Assert.Equal(int.Parse(f[8]), data.GetStageExcellentScore(stage));
				Assert.Equal(int.Parse(f[9]), data.GetStageTime(stage));
			}
			// Stage 8 has three members, and the third is a WhiteBear.
			Assert.Equal(3, data.GetStageCharacterNum(StageSuv.Stage_8));
			Assert.Equal(CharacterType.WhiteBear, data.GetStageCharacterType(StageSuv.Stage_8, 2));

			// A stage with no row reads as None and zeros instead of failing.
			Assert.Equal(GroundType.None, data.GetStageGround(StageSuv.Stage_5));
			Assert.Equal(0, data.GetStageCharacterNum(StageSuv.Stage_5));
			Assert.Equal(0, data.GetStageTime(StageSuv.Stage_5));
			Assert.Equal(0, data.GetStageExcellentScore(StageSuv.Stage_5));
		}
		finally
		{
			File.WriteAllText(path, original);
		}
	}
}
