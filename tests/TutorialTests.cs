/*
 * Plays the tutorial from the title through all four tries, the first by tapping the field and the
 * rest by using items on the enemy. It then checks that finishing saves EndTutorial and opens
 * difficulty select.
 */
using Xunit;

public class TutorialTests : Game
{
	[Fact]
	public void FourTriesClearedByThePlayerEndTheTutorialAndPlayGoesOn()
	{
		Run("frames 140", "tap btn-play", "tap btn-tutorial-try", "frames 30");
		Assert.Equal(GameMode.Tutorial, game.GetGameMode());
		Assert.Equal(TutorialState.Try, (TutorialState)game.GetGameModeState());
		Assert.Equal(StageSuv.Tutorial_1, game.GetStage());

		// nine taps on the field are not enough, the tenth clears it
		for(int i = 0; i < 9; i++)
		{
			// Taps alternate between the left and right of the field.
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

		// tries 2 to 4: the enemy into the sea with the bat, the glove, the bat
		string[] items = { "item-bat", "item-glove", "item-bat" };
		for(int page = 0; page < 3; page++)
		{
			Run("tap btn-tutorial-try");
			// The tutorial stages are consecutive, so pages 0 to 2 map to Tutorial_2 to
			// Tutorial_4.
			Assert.Equal(StageSuv.Tutorial_2 + page, game.GetStage());
			// The helper stops at its own frame limit, so it is repeated until the enemy is down
			// or 100 calls pass.
			for(int n = 0; n < 100 && game.GetMemberCharacter(1).IsAlive(); n++) UseItemOnTheEnemy(items[page]);
			Run("frames 60");
			Assert.Equal(TutorialState.Clear, (TutorialState)game.GetGameModeState());
			Run("frames 155");
			Assert.Equal(TutorialState.Menu, (TutorialState)game.GetGameModeState());
		}

		// Next after the last try ends the tutorial.
		Run("tap btn-progress");
		Assert.True(game.LoadDataBool(SaveDataType.EndTutorial));
		Assert.Equal(GameMode.Title, game.GetGameMode());
		Assert.Equal(TitleState.DifficultSelect, (TitleState)game.GetGameModeState());
	}
}
