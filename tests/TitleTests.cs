/*
 * Checks the title screen: the logo and the AI demo battle behind the menu, where Play leads,
 * credits, mute and the outside link. Tests without Relaunch run on first-launch data, and most
 * wait 140 frames for the menu.
 */
using UnityEngine;
using Xunit;

public class TitleTests : Game
{
	[Fact]
	public void LogoGivesWayToTheMenuOverAnAiDemoBattle()
	{
		Run("frames 1");
		Assert.Equal(StageSuv.Demo_Title_1, game.GetStage());

		// every demo member is driven by the AI, none by the player
		Vector3[] start = new Vector3[4];
		// Start positions are kept so the later check can tell that each member moved.
		for(int i = 0; i < 4; i++)
		{
			Character c = game.GetMemberCharacter(i);
			Assert.NotNull(c._AI);
			Assert.Null(c.GetComponent<PlayerController>());
			start[i] = c.transform.position;
		}

		Run("frames 30");
		Assert.Equal(TitleState.Logo, (TitleState)game.GetGameModeState());
		Assert.Single(Drawn("valbenix_logo"));

		Run("frames 110");
		Assert.Equal(GameMode.Title, game.GetGameMode());
		Assert.Equal(TitleState.TitleMenu, (TitleState)game.GetGameModeState());
		Assert.Single(Drawn("title-logo"));
		Assert.Single(Drawn("btn-play"));
		Assert.Contains("BGM Title", log);
		for(int i = 0; i < 4; i++)
		{
			// Each member must have moved more than half a unit.
			Assert.True(Vector3.Distance(start[i], game.GetMemberCharacter(i).transform.position) > 0.5f, "member " + i + " stood still");
		}
	}

	[Theory]
	[InlineData(false, GameMode.Tutorial, "illust-tutorial-1")]
	[InlineData(true, GameMode.Title, "btn-easy")]
	public void PlayOpensTheTutorialOnlyUntilItIsDone(bool endTutorial, GameMode mode, string shown)
	{
		// The bool is saved as the string True or False.
		Relaunch("EndTutorial=" + endTutorial);
		Run("frames 140", "tap btn-play", "frames 1");
		Assert.Equal(mode, game.GetGameMode());
		Assert.Single(Drawn(shown));
		Assert.Contains("SE Decision", log);
	}

	[Fact]
	public void CreditsOpenFromTheSettingsMenuAndGoBack()
	{
		Run("frames 140", "tap btn-insidelink", "frames 25", "tap btn-credit", "frames 1");
		Assert.Equal(TitleState.Credit, (TitleState)game.GetGameModeState());
		Assert.Single(Drawn("staffcredit"));
		Run("tap btn-return", "frames 1");
		Assert.Equal(TitleState.TitleMenu, (TitleState)game.GetGameModeState());
	}

	[Fact]
	public void VolumeButtonSavesMuteAndSilencesTheGame()
	{
		Run("frames 140", "tap btn-insidelink", "frames 25", "tap btn-onsound", "frames 1");
		Assert.True(game.LoadDataBool(SaveDataType.Mute));
		Assert.Single(Drawn("btn-offsound"));

		// muted: the menu button's sound is not played
		log.Clear();
		// Opening and closing the settings menu while muted plays no sound.
		Run("tap btn-insidelink", "frames 25", "tap btn-insidelink", "frames 25");
		Assert.DoesNotContain(log, l => l.StartsWith("SE "));

		// Unmuting plays the Decision sound again.
		Run("tap btn-offsound");
		Assert.False(game.LoadDataBool(SaveDataType.Mute));
		Assert.Contains("SE Decision", log);
	}

	[Fact]
	public void FacebookButtonOpensTheBrowser()
	{
		Run("frames 140", "tap btn-outlink", "frames 25", "tap btn-face");
		Assert.Contains(log, l => l.StartsWith("Native.BrowserConnectURL(http://www.facebook.com/SurvivalPenguin"));
		// Opening the link leaves the title menu in place.
		Assert.Equal(TitleState.TitleMenu, (TitleState)game.GetGameModeState());
	}
}
