/*
 * Checks the data a first launch saves: init done, tutorial not done, three golden fish and Easy's
 * offset at stage 1.
 */
using UnityEngine;
using Xunit;

public class StartTests : Game
{
	[Fact]
	public void LaunchWritesFirstRunSaveData()
	{
		Run("frames 2");
		Assert.Equal(GameMode.Title, game.GetGameMode());
		Assert.True(game.LoadDataBool(SaveDataType.EndInit));
		Assert.False(game.LoadDataBool(SaveDataType.EndTutorial));
		Assert.Equal(3, game.LoadDataInt(SaveDataType.GoldenFishNum));
		Assert.Equal((int)StageSuv.Stage_1, game.LoadDataInt(SaveDataType.StageOffsetEasy));
	}
}
