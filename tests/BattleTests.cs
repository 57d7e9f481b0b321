/*
 * Drives a stage 1 battle on Easy through scripted taps and frame counts, and checks how it
 * starts, pauses and ends: the VS intro's phase order, an enemy or the player in the sea, the time
 * limit, the pause menu, the item bat, a drowned body, item box respawn and lock-on. Most tests
 * begin with StartBattle, which relaunches with the tutorial and stage 1 advice marked done, so
 * the fight starts straight from the map. The state checks cast GetGameModeState to whichever
 * state enum belongs to the current mode.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class BattleTests : Game
{
	[Fact]
	public void VsIntroRunsItsPhasesThenTheFightStarts()
	{
		// These are StartBattle's saved lines, but without its trailing 150 frames, so the loop
		// below can watch the intro from its start.
		Relaunch("EndTutorial=True", "ShowAdvice-Stage_1=True");
		Run("frames 140", "tap btn-play", "tap btn-easy", "tap btn-progress");
		Assert.Equal(BattleState.BattleStart, (BattleState)game.GetGameModeState());

		List<BattleStartPhase> phases = new List<BattleStartPhase>();
		bool vs = false, fight = false;
		// Samples once a frame until the state leaves BattleStart. The cap of 200 frames stops a
		// stuck intro from looping forever, so the phase check fails instead.
		for(int i = 0; i < 200 && (BattleState)game.GetGameModeState() == BattleState.BattleStart; i++)
		{
			BattleStartPhase phase = game.GetBattleStartPhase();
			// A phase is added only when it differs from the last one, so the list holds the order
			// of phases and not how many frames each lasted.
			if(phases.Count == 0 || phases[phases.Count - 1] != phase) phases.Add(phase);
			// The VS and FIGHT graphics show in different phases, so each flag stays set once its
			// graphic has appeared on any frame.
			vs |= Drawn("vs").Count > 0;
			fight |= Drawn("g-fight").Count > 0;
			Run("frames 1");
		}
		Assert.Equal(new BattleStartPhase[] { BattleStartPhase.VSCutIn, BattleStartPhase.VSTxtIn, BattleStartPhase.VSTxtWait, BattleStartPhase.VSCutOut,
			BattleStartPhase.VSEndWait, BattleStartPhase.FightZoomIn, BattleStartPhase.FightZoomOut }, phases);
		Assert.True(vs && fight);
		Assert.Contains("SE CutIn", log);
		Assert.Contains("SE Fight", log);
		Assert.Equal(BattleState.BattleNow, (BattleState)game.GetGameModeState());
		Assert.False(game.IsPause());
	}

	[Theory]
	[InlineData(true, 1)]
	[InlineData(false, 0)]
	public void EnemyInTheSeaClearsTheStageAndCountsForThePlayersHit(bool byPlayer, int count)
	{
		StartBattle();
		Assert.Equal(BattleState.BattleNow, (BattleState)game.GetGameModeState());
		// With byPlayer set, the player's bat is recorded as the enemy's last hit, and both drop
		// counters reach 1 instead of 0.
		IntoSea(1, byPlayer);
		Run("frames 100");
		Assert.Equal(GameMode.Result, game.GetGameMode());
		Assert.Equal(ResultState.Clear, (ResultState)game.GetGameModeState());
		Assert.Contains("SE GoodEnd", log);
		Assert.Equal(count, game.LoadDataInt(SaveDataType.TurtleDrop));
		Assert.Equal(count, game.LoadDataInt(SaveDataType.BatMaster));
	}

	[Fact]
	public void PlayerInTheSeaIsGameOver()
	{
		StartBattle();
		IntoSea(0, false);
		Run("frames 100");
		Assert.Equal(GameMode.Result, game.GetGameMode());
		Assert.Equal(ResultState.GameOver, (ResultState)game.GetGameModeState());
		Assert.Contains("SE BadEnd", log);
		// Game over leaves the stage's star count at zero but still counts a play.
		Assert.Equal(0, PlayerPrefs.GetInt("StarNum-Stage_Easy_Penguin1"));
		Assert.Equal(1, game.LoadDataInt(SaveDataType.PlayNum));
		// More frames let the result screen draw: three dark stars and no Next button.
		Run("frames 60");
		Assert.Single(Drawn("result-gameover"));
		Assert.Equal(3, Drawn("result-darkstar").Count);
		Assert.Empty(Drawn("btn-progress"));
	}

	[Fact]
	public void NinetySecondsRunOutAsTimeOver()
	{
		StartBattle();
		game.GetMemberCharacter(1).SetStiff(SmashType.Bat, 100);	// the enemy stands by
		// After 2650 frames the battle is still running; the next 100 frames pass the limit.
		Run("frames 2650");
		Assert.Equal(GameMode.Battle, game.GetGameMode());
		Run("frames 100");
		Assert.Equal(GameMode.Result, game.GetGameMode());
		Assert.Equal(ResultState.TimeOver, (ResultState)game.GetGameModeState());
		Assert.Contains("SE TimeLess", log);
	}

	[Fact]
	public void PauseMenuContinuesAndRetries()
	{
		StartBattle();
		Character first = game.GetPlayerCharacter();
		// Moves the player off its start point, so after Retry its position shows the stage was
		// rebuilt.
		first.transform.position = new Vector3(2, 0.5f, 0);
		Run("tap btn-pause", "frames 1");
		Assert.Equal(BattleState.Menu, (BattleState)game.GetGameModeState());
		Assert.True(game.IsPause());
		Assert.Single(Drawn("menu-frame"));

		// continue
		Run("click 0.55 0.42");
		Assert.Equal(BattleState.BattleNow, (BattleState)game.GetGameModeState());
		Assert.False(game.IsPause());

		// retry: the stage is built again and the intro jumps to FIGHT
		Run("tap btn-pause", "click 0.55 0.55");
		Assert.Equal(BattleState.BattleStart, (BattleState)game.GetGameModeState());
		Assert.Equal(BattleStartPhase.FightZoomIn, game.GetBattleStartPhase());
		Assert.NotSame(first, game.GetPlayerCharacter());
		// The rebuilt player stands at the stage's start point, not where it was moved before the
		// pause.
		Assert.Equal(new Vector3(0, 0.5f, -5), game.GetPlayerCharacter().transform.position);
		// 50 frames cover the FIGHT zoom in and out.
		Run("frames 50");
		Assert.Equal(BattleState.BattleNow, (BattleState)game.GetGameModeState());
	}

	// The bat from the item box sends the Turtle flying; it cannot steer back in the air
	[Fact]
	public void PlayersBatFromTheItemBoxKnocksTheEnemyIntoTheSeaAndClears()
	{
		StartBattle();
		// The helper takes the bat from a box, walks in front of the enemy and taps it. The log
		// then shows both the pickup and the blow.
		UseItemOnTheEnemy("item-bat");
		Assert.Contains("SE ItemGet", log);
		Assert.Contains("SE Blow", log);
		// No IntoSea here: the blow alone clears the stage, and the counters read 1 because the
		// player's bat hit last.
		Run("frames 150");
		Assert.Equal(GameMode.Result, game.GetGameMode());
		Assert.Equal(ResultState.Clear, (ResultState)game.GetGameModeState());
		Assert.Equal(1, game.LoadDataInt(SaveDataType.TurtleDrop));
		Assert.Equal(1, game.LoadDataInt(SaveDataType.BatMaster));
	}

	[Fact]
	public void ADrownedBodyHoldsUpNoOneAboveIt()
	{
		StartBattle();
		Character enemy = game.GetMemberCharacter(1);
		IntoSea(1, false);
		Run("frames 50");
		Assert.Equal(CharacterState.Drown, enemy.GetState());
		// Once the enemy is drowning, the player is placed 2 units above it and ends up no longer
		// alive.
		game.GetPlayerCharacter().transform.position = enemy.transform.position + new Vector3(0, 2, 0);
		Run("frames 30");
		Assert.False(game.GetPlayerCharacter().IsAlive());
	}

	[Fact]
	public void ATakenItemBoxComesBackAtItsRespawnPoint()
	{
		StartBattle();
		game.GetMemberCharacter(1).SetStiff(SmashType.Bat, 100);	// the enemy stands by
		Vector3 point = new Vector3(-4, 0.5f, 0);
		// Removing the box stands in for taking it. The next checks place its return between 290
		// and 310 frames later.
		Object.Destroy(ItemBoxNear(point, 0.5f));
		Run("frames 290");
		Assert.Null(ItemBoxNear(point, 0.5f));
		Run("frames 20");
		Assert.NotNull(ItemBoxNear(point, 0.5f));
	}

	[Fact]
	public void TappingAnEnemysSightLocksOnAndLockOffClearsIt()
	{
		StartBattle();
		GameObject enemy = game.GetMemberCharacter(1).gameObject;
		// The first drawn button with no image is clicked at its centre as the enemy's sight.
		Click(Engine.Drawn.Find(r => r.button && r.image == null));
		Assert.Same(enemy, game.GetLockOnObj());
		Assert.Contains("SE LockOn", log);
		Run("frames 1");
		Assert.Single(Drawn("g-lock"));

		// Lock-off clears the target and plays the Error sound.
		Run("tap btn-lockoff", "frames 1");
		Assert.Null(game.GetLockOnObj());
		Assert.Contains("SE Error", log);
		Assert.Empty(Drawn("g-lock"));
	}
}
