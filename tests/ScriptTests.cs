/*
 * Each test rebuilds the scene through Example.Main, since xUnit makes a new instance for each
 * test. The tests then check the flag, the player's return home and the zombie's corpse.
 */
using UnityEngine;
using Xunit;

public class ScriptTests
{
	vp_FPSPlayer player;

	public ScriptTests()
	{
		Example.Main();
		// Objects from earlier runs stay in GameObject.all, but FindGameObjectWithTag returns the
		// last live match, which is the newest one.
		player = GameObject.FindGameObjectWithTag("Player").GetComponent<vp_FPSPlayer>();
	}

	[Fact]
	public void PlayerKnowsWhereTheLiveFlagIs()
	{
		Assert.Equal(GameObject.FindGameObjectWithTag("Flag").transform.position, player.flagPosition);
	}

	[Fact]
	public void RespawnSendsPlayerHomeAndRemovesItself()
	{
		Assert.Equal(player.homeBase.position, player.transform.position);
		Assert.Null(GameObject.FindGameObjectWithTag("Respawn"));
	}

	[Fact]
	public void ZombieDiesIntoCorpseWithItsPoseAndTexture()
	{
		Assert.Null(GameObject.FindGameObjectWithTag("Zombie"));
		var body = GameObject.FindGameObjectWithTag("Corpse").transform.Find("male_zomb_v03");
		Assert.Equal(1, body.position.y);
		Assert.Equal("zombie_skin", body.renderer.material.mainTexture.name);
	}
}
