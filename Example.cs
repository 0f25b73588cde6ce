// Plays the engine's part for one small scene.
using UnityEngine;

public static class Example
{
	/// <summary>
	/// Start is reached only through SendMessage and time only through vp_Timer.Advance, since
	/// nothing else runs this scene.
	/// </summary>
	public static void Main()
	{
		var player = new GameObject("Player") { tag = "Player" }.AddComponent<vp_FPSPlayer>();
		player.homeBase = new GameObject("HomeBase").transform;
		// The home base sits at z 5, so the printed player z shows whether the player was sent
		// there.
		player.homeBase.position.z = 5;
		var spawn = new GameObject("FlagSpawner") { tag = "RespawnFlag" }.AddComponent<SpawnTheFlag>();
		spawn.flagPrefab = new GameObject("Flag") { tag = "Flag" };
		spawn.myFlagsLocations = new Transform[3];
		for (int i = 0; i < 3; i++)
		{
			spawn.myFlagsLocations[i] = new GameObject("FlagPlace").transform;
			// The flag places end up at x 10, 20 and 30.
			spawn.myFlagsLocations[i].position.x = 10 * (i + 1);
		}
		spawn.gameObject.SendMessage("Start");
		var respawn = new GameObject("Respawn") { tag = "Respawn" };
		respawn.AddComponent<RespawnObjects>();
		respawn.SendMessage("Start");

		var zombie = Model("Zombie", 1, new Texture { name = "zombie_skin" });
		var animation = zombie.AddComponent<Animation>();
		var handler = zombie.AddComponent<vp_DamageHandlerZombie>();
		handler.deadModelPrefab = Model("Corpse", 2, null);
		handler.MinDeathDelay = 1;
		handler.MaxDeathDelay = 2;
		zombie.SendMessage("Start");
		int hits = 0;
		// The loop runs while the zombie is neither null nor destroyed. Each pass deals 4 damage
		// and moves vp_Timer on by MaxDeathDelay, 2 seconds, which fires every callback due by
		// then; hits counts the passes.
		for (; zombie; hits++)
		{
			handler.Damage(4);
			vp_Timer.Advance(handler.MaxDeathDelay);
		}
		System.Console.WriteLine($"player at z {player.transform.position.z}, flag at x {player.flagPosition.x}, zombie died after {hits} hits, last {animation.playing}");
	}

	static GameObject Model(string tag, float y, Texture skin)
	{
		// The root takes tag as both its name and its tag. Its one child, male_zomb_v03, carries
		// the height y and the skin texture.
		var model = new GameObject(tag) { tag = tag };
		var body = new GameObject("male_zomb_v03");
		body.transform.parent = model.transform;
		body.transform.position.y = y;
		body.AddComponent<Renderer>().material.mainTexture = skin;
		return model;
	}
}
