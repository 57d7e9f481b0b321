/*
 * Checks what the result screen saves and shows after a clear: the best score and stars, the
 * leaderboard call, the new-record mark, and the stage flow after stages 8 and 32.
 * ClearNewestStage starts the newest open stage from the map, sends every enemy into the sea by
 * the player's hand, then waits until the result buttons show.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class ResultTests : Game
{
	// The newest open stage cleared, to the result buttons
	void ClearNewestStage()
	{
		StartNewestStage();
		KnockAllOut();
		Assert.Equal(GameMode.Result, game.GetGameMode());
		Assert.Equal(ResultState.Clear, (ResultState)game.GetGameModeState());
		Run("frames 160");
	}

	[Fact]
	public void ResultSavesTheBestScoreAndMarksOnlyANewRecord()
	{
		StartBattle();
		KnockAllOut();
		int best = PlayerPrefs.GetInt("HighScore-Stage_Easy_Penguin1");
		// A quick clear scores over 10000 and earns three stars.
		Assert.True(best > 10000);
		Assert.Equal(3, PlayerPrefs.GetInt("StarNum-Stage_Easy_Penguin1"));
		Assert.Contains("Native.GameCenterSendLeaderboard(Easy, " + best + ")", log);
		Run("frames 470");
		Assert.Single(Drawn("result-excellent"));
		// impact is drawn only for a new best score.
		Assert.Single(Drawn("impact"));

		// replayed and cleared ten seconds later: a lower score, the best one stays
		Run("tap btn-replay");
		Assert.Equal(BattleStartPhase.FightZoomIn, game.GetBattleStartPhase());
		Run("frames 50");
		// The stun holds the enemy through 300 waiting frames, so the second clear leaves less
		// time for the bonus.
		game.GetMemberCharacter(1).SetStiff(SmashType.Bat, 100);
		Run("frames 300");
		KnockAllOut();
		Assert.Equal(ResultState.Clear, (ResultState)game.GetGameModeState());
		// With the lower score the saved best stays, while PlayNum counts both plays.
		Assert.Equal(best, PlayerPrefs.GetInt("HighScore-Stage_Easy_Penguin1"));
		Assert.Equal(2, game.LoadDataInt(SaveDataType.PlayNum));
		Run("frames 470");
		Assert.Empty(Drawn("impact"));
	}

	[Fact]
	public void StageEightLeadsToTheRestStopThenStageNine()
	{
		// Easy 1 to 7 are cleared, so stage 8 is the newest open one.
		Relaunch(Cleared(7).ToArray());
		ClearNewestStage();
		Assert.Equal(StageSuv.Stage_8, game.GetStage());

		Run("tap btn-progress");
		Assert.Equal(BattleState.Rest, (BattleState)game.GetGameModeState());
		Assert.Equal(StageSuv.Rest_8, game.GetStage());
		Assert.Contains("BGM Ending", log);

		// One frame passes at the rest stop before Next leads to stage 9's advice.
		Run("frames 1", "tap btn-progress");
		Assert.Equal(StageSuv.Stage_9, game.GetStage());
		Assert.Equal(BattleState.Advice, (BattleState)game.GetGameModeState());
	}

	[Fact]
	public void StageThirtyTwoUnlocksNormalThenTheEndingPlays()
	{
		List<string> saved = Cleared(31);
		saved.Add("StageOffsetEasy=32");
		Relaunch(saved.ToArray());
		ClearNewestStage();
		Assert.Equal(StageSuv.Stage_32, game.GetStage());

		// first Next: the bonus opens Normal 1..7 with one star each
		Run("tap btn-progress");
		// The bonus raises a native OK alert and stays on the result screen.
		Assert.Contains(log, l => l.StartsWith("Native.ShowOKAlert("));
		Assert.Equal(GameMode.Result, game.GetGameMode());
		for(int i = 1; i <= 7; i++) Assert.Equal(1, PlayerPrefs.GetInt("StarNum-Stage_Normal_Penguin" + i));
		Assert.Equal(0, PlayerPrefs.GetInt("StarNum-Stage_Normal_Penguin8"));

		// second Next: the ending, and Easy counts as cleared
		Run("tap btn-progress", "frames 1");
		Assert.Equal(TitleState.Ending, (TitleState)game.GetGameModeState());
		Assert.True(game.LoadDataBool(SaveDataType.EasyClear));
		Assert.Contains("SOUND Ending", log);
		Assert.Single(Drawn("epi-penguin1"));
	}
}
