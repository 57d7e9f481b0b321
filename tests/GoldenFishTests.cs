/*
 * Checks the golden fish counter: using a fish in battle, and the buy button on the stage map when
 * none are left.
 */
using UnityEngine;
using Xunit;

public class GoldenFishTests : Game
{
	[Fact]
	public void GoldenFishButtonArmsThePlayerWithTheStrongDrink()
	{
		StartBattle();
		// First-run data starts with three fish; one tap saves two and arms the player.
		Assert.Equal(3, game.LoadDataInt(SaveDataType.GoldenFishNum));
		Run("tap btn_gfish", "frames 1");
		Assert.Equal(2, game.LoadDataInt(SaveDataType.GoldenFishNum));
		Assert.Equal(DrinkType.StrongDrink, game.GetPlayerCharacter().GetDrinkType());
		Assert.True(game.IsUsedGoldenFish());
		// The in-battle used flag is set while the saved flag stays false.
		Assert.False(game.LoadDataBool(SaveDataType.IsUseGoldenFish));
		Assert.Contains("SE GoldenFish", log);
		Assert.Empty(Drawn("btn_gfish"));
	}

	[Fact]
	public void BuyingWithNoFishIsAnsweredUnpaid()
	{
		// A cleared stage 1 opens the map directly; zero fish shows the buy button.
		Relaunch("EndTutorial=True", "StarNum-Stage_Easy_Penguin1=1", "GoldenFishNum=0");
		Run("frames 140", "tap btn-play", "tap btn-easy", "frames 1");
		Assert.Single(Drawn("btn_gfish_buy"));
		Run("tap btn_gfish_buy", "frames 2");
		Assert.Contains("Native.PurchaseStart(goldenfish001)", log);
		// The last native call resets the purchase state, and the count stays 0.
		Assert.Equal("Native.PurchaseInitState()", log[log.Count - 1]);
		Assert.Equal(0, game.LoadDataInt(SaveDataType.GoldenFishNum));
		Assert.Equal(TitleState.StageSelect, (TitleState)game.GetGameModeState());
		Assert.Single(Drawn("btn_gfish_buy"));
	}
}
