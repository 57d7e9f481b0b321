using System.Collections.Generic;
using UnityEngine;
using Xunit;

// Items and skills, each used as the game uses it: an item taken from a box, a skill called up
public class SmashTests : Game
{
	[Fact]
	public void CannonBulletsFaceTheWayTheyFly()
	{
		StartBattle();
		Character player = game.GetPlayerCharacter();
		player.TakeItem(ItemBoxType.Cannon);
		Run("frames 1", "tap item-cannon", "frames 1");
		int bullets = 0;
		foreach(Transform t in player._smash.transform)
		{
			if(!t.GetComponent<SmashCannonBullet>()) continue;
			Assert.True(Vector3.Dot(t.forward, t.rigidbody.velocity.normalized) > 0.99f);
			bullets++;
		}
		Assert.Equal(3, bullets);
	}

	// A stunned enemy is no target: the punch misses
	[Fact]
	public void GlovePassesOverAStunnedEnemy()
	{
		StartBattle();
		Character player = game.GetPlayerCharacter();
		Character enemy = game.GetMemberCharacter(1);
		enemy.SetStiff(SmashType.Bat, 100);
		player.transform.position = enemy.transform.position - new Vector3(0, 0, 1.2f);
		player.TakeItem(ItemBoxType.Glove);
		log.Clear();
		Run("frames 1", "tap item-glove", "frames 30");
		Assert.False(player.IsEquipSmash());
		Assert.DoesNotContain("SE Blow", log);
	}

	// Stage 5: the Seal charges at the player standing in front of it
	[Fact]
	public void SealsHeadbuttKnocksThePlayerBack()
	{
		List<string> saved = Cleared(4);
		saved.Add("ShowAdvice-Stage_5=True");
		Relaunch(saved.ToArray());
		StartNewestStage();
		Character player = game.GetPlayerCharacter();
		Character seal = game.GetMemberCharacter(2);
		game.GetMemberCharacter(1).SetStiff(SmashType.Bat, 100);	// the Mammoth stands by
		for(int n = 0; n < 300 && seal.GetState() != CharacterState.Normal; n++) Run("frames 1");
		seal.transform.position = player.transform.position - new Vector3(0, 0, 1.5f);
		seal.transform.rotation = Quaternion.identity;
		seal.UseSmashSkill();
		float z = player.transform.position.z;
		log.Clear();
		Run("frames 45");
		Assert.Contains("SE Blow", log);
		Assert.True(player.transform.position.z > z + 0.5f);
	}

	// Stage 6: the Ghost is stunned while it gets ready to fade, and keeps its look
	[Fact]
	public void GhostStunnedBeforeItFadesKeepsItsLook()
	{
		Relaunch(Cleared(5).ToArray());
		StartNewestStage();
		Character ghost = game.GetMemberCharacter(1);
		Material look = ghost.GetMaterial();
		ghost.UseSmashSkill();
		Run("frames 10");
		Assert.True(ghost.IsUsingSmash());
		ghost.SetStiff(SmashType.Bat, 1);
		Run("frames 1");
		Assert.False(ghost.IsUsingSmash());
		Assert.Same(look, ghost.GetMaterial());
	}
}
