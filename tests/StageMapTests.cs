/*
 * Checks the way from the title into the stages: each difficulty's map, the opening and advice on
 * a first play, locked and open stage buttons, and advice shown only once. Saved stars and flags
 * set up each case through Relaunch.
 */
using UnityEngine;
using Xunit;

public class StageMapTests : Game
{
	[Theory]
	[InlineData("btn-easy", "Easy", "stage-easy")]
	[InlineData("btn-normal", "Normal", "stage-normal")]
	[InlineData("btn-hard", "Hard", "stage-hard")]
	public void DifficultyWithStageOneClearedOpensItsMap(string button, string difficulty, string logo)
	{
		// One star on that difficulty's stage 1 skips the opening, so its map opens.
		Relaunch("EndTutorial=True", "StarNum-Stage_" + difficulty + "_Penguin1=1");
		Run("frames 140", "tap btn-play", "tap " + button, "frames 1");
		Assert.Equal(TitleState.StageSelect, (TitleState)game.GetGameModeState());
		Assert.Single(Drawn(logo));
	}

	[Fact]
	public void SkippingTheOpeningGoesToStageOnesAdvice()
	{
		Relaunch("EndTutorial=True");
		Run("frames 140", "tap btn-play", "tap btn-easy", "frames 1");
		// With stage 1 not yet cleared, Easy first shows the opening.
		Assert.Equal(TitleState.Opening, (TitleState)game.GetGameModeState());
		Assert.Single(Drawn("pro-penguin1"));

		Run("tap btn-progress", "frames 1");
		Assert.Equal(GameMode.Battle, game.GetGameMode());
		Assert.Equal(BattleState.Advice, (BattleState)game.GetGameModeState());
		Assert.Equal(StageSuv.Stage_1, game.GetStage());
		Assert.Single(Drawn("illust-item-bat"));
	}

	[Fact]
	public void LockedStageStaysShutAndAnOpenOneStarts()
	{
		// stage 1 cleared: stage 2 is open, 3 and on are locked
		Relaunch("EndTutorial=True", "StarNum-Stage_Easy_Penguin1=2");
		Run("frames 140", "tap btn-play", "tap btn-easy", "frames 1");
		// There are two course buttons, for stage 1 and the newly open stage 2, and stage 1's two
		// stars are drawn.
		Assert.Equal(2, Engine.Drawn.FindAll(r => r.button && r.image == "bth-course").Count);
		Assert.Equal(2, Drawn("result-star-16").Count);

		log.Clear();
		// Clicking a locked stage's key keeps the map and plays no Decision sound.
		Click(Drawn("course-key")[0]);
		Assert.Equal(TitleState.StageSelect, (TitleState)game.GetGameModeState());
		Assert.DoesNotContain("SE Decision", log);

		// The last course button drawn is stage 2's.
		Click(Engine.Drawn.FindLast(r => r.button && r.image == "bth-course"));
		Assert.Equal(GameMode.Battle, game.GetGameMode());
		Assert.Equal(StageSuv.Stage_2, game.GetStage());
		Assert.Equal(BattleState.Advice, (BattleState)game.GetGameModeState());
	}

	[Fact]
	public void AdviceIsShownOnce()
	{
		Relaunch("EndTutorial=True");
		// btn-check closes the advice and saves it as seen, as the string True.
		Run("frames 140", "tap btn-play", "tap btn-easy", "tap btn-progress", "tap btn-check");
		Assert.Equal(BattleState.BattleStart, (BattleState)game.GetGameModeState());
		Assert.Equal("True", PlayerPrefs.GetString("ShowAdvice-Stage_1"));

		// next time stage 1 starts with the VS intro
		Relaunch();
		Run("frames 140", "tap btn-play", "tap btn-easy", "tap btn-progress");
		Assert.Equal(StageSuv.Stage_1, game.GetStage());
		Assert.Equal(BattleState.BattleStart, (BattleState)game.GetGameModeState());
	}
}
