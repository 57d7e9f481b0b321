using Xunit;

public class TutorialTests : Game
{
	[Fact]
	public void TenMovesClearTheFirstTryThenThePageTurns()
	{
		Run("frames 140", "tap btn-play", "tap btn-tutorial-try", "frames 30");
		Assert.Equal(GameMode.Tutorial, game.GetGameMode());
		Assert.Equal(TutorialState.Try, (TutorialState)game.GetGameModeState());
		Assert.Equal(StageSuv.Tutorial_1, game.GetStage());

		// nine taps on the field are not enough, the tenth clears it
		for(int i = 0; i < 9; i++)
		{
			Run(i % 2 == 0 ? "click 0.3 0.6" : "click 0.7 0.6");
		}
		Assert.Equal(TutorialState.Try, (TutorialState)game.GetGameModeState());
		Run("click 0.3 0.6");
		Assert.Equal(TutorialState.Clear, (TutorialState)game.GetGameModeState());
		Assert.Contains("SE StarExcellent", log);

		Run("frames 155");
		Assert.Equal(TutorialState.Menu, (TutorialState)game.GetGameModeState());
		Assert.Single(Drawn("illust-tutorial-2"));
		Assert.Single(Drawn("btn-tutorial-try"));
	}
}
