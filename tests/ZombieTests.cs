/*
 * Checks a lying zombie and a squad zombie, using each one's distance from the origin. Both chase
 * while playing move, then within 5 units attack on layer 1 with reshaped colliders and flag a hit
 * with its sound. They move again when the player leaves, stay frozen beyond their activation
 * distance, and hit only when nothing blocks the ray.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ZombieTests : GameTest
{
	static Vector3 Position(string name)
	{
		return GameObject.Find(name).transform.position;
	}

	[Fact]
	public void ZombiesChaseThePlayerThenAttackAndHit()
	{
		Setups.Build("zombies");
		ZombiesAI_laying laying = Find<ZombiesAI_laying>();
		ZombiesAI_squad squad = Find<ZombiesAI_squad>();
		Engine.Wait(1);
		Assert.Equal("damage", laying.bloodTexture.name);
		Assert.Equal("damage", squad.bloodTexture.name);
		float layingDistance = Position("LayingZombie").magnitude, squadDistance = Position("SquadZombie").magnitude;
		Engine.Wait(1);
		Assert.True(Position("LayingZombie").magnitude < layingDistance - 4);
		Assert.True(Position("SquadZombie").magnitude < squadDistance - 4);
		Assert.True(laying.animation.IsPlaying("move") && squad.animation.IsPlaying("move"));
		Engine.Wait(6);
		foreach (Component ai in new Component[] { laying, squad })
		{
			Assert.True(ai.transform.position.magnitude <= 5);
			Assert.True(ai.animation.IsPlaying("attack"));
			Assert.False(ai.animation.IsPlaying("move"));
			Assert.Equal(1, ai.animation["attack"].layer);
		}
		Assert.Equal(0, laying.localSpeed + squad.localSpeed);
		CapsuleCollider lying = laying.GetComponent<CapsuleCollider>(), sitting = squad.GetComponent<CapsuleCollider>();
		// Each tuple is collider axis index, centre, radius and height. While attacking, the lying
		// capsule runs along z (2) and the squad one stands on y (1). After the player leaves,
		// both become y-axis capsules of 0.52 by 3.05 with different centre heights.
		Assert.Equal((2, new Vector3(0.23f, 0.52f, 0.08f), 0.52f, 3.05f), (lying.direction, lying.center, lying.radius, lying.height));
		Assert.Equal((1, new Vector3(0, 1.03f, 0.14f), 0.42f, 2.04f), (sitting.direction, sitting.center, sitting.radius, sitting.height));
		Assert.True(ZombiesAI_laying.isZombieHitPlayer && ZombiesAI_squad.isZombieHitPlayer);
		Assert.Contains(log.ToString().Split('\n'), l => l.StartsWith("PlayOneShot zombieAttack"));
		// Moving the player 20 units away sends both back to move within one frame.
		GameObject.Find("PlayerMobile").transform.position = new Vector3(20, 0, 0);
		Engine.Frame();
		Assert.True(laying.animation.IsPlaying("move") && squad.animation.IsPlaying("move"));
		Assert.Equal((1, new Vector3(0, 1.39f, 0.14f), 0.52f, 3.05f), (lying.direction, lying.center, lying.radius, lying.height));
		Assert.Equal((1, new Vector3(0, 1.55f, 0.14f), 0.52f, 3.05f), (sitting.direction, sitting.center, sitting.radius, sitting.height));
	}

	[Fact]
	public void AZombieBeyondItsActivationDistanceStaysFrozen()
	{
		Setups.Build("zombies");
		// The lying zombie starts 20 units out, so with 19 it neither moves nor loses FreezeAll,
		// while the squad zombie still closes in.
		Find<ZombiesAI_laying>().zombieActivationDistance = 19;
		Engine.Wait(1);
		Assert.True(Position("LayingZombie") == new Vector3(0, 0, 20));
		Assert.Equal(RigidbodyConstraints.FreezeAll, GameObject.Find("LayingZombie").GetComponent<Rigidbody>().constraints);
		Assert.True(Position("SquadZombie").magnitude < 20);
	}

	[Fact]
	public void TheHitRollNeedsTheRayToMeetTheCameraAndSoundsHalfASecondLater()
	{
		Setups.Build("zombies");
		GameObject.Find("SquadZombie").SetActive(false);
		GameObject blocker = new GameObject("Crate");
		// A capsule between the origin and the attacking lying zombie blocks the ray, so it
		// attacks but registers no hit until the crate is switched off.
		blocker.transform.position = new Vector3(0, 0, 2.5f);
		blocker.AddComponent<CapsuleCollider>();
		Engine.Wait(6);
		Assert.True(Find<ZombiesAI_laying>().animation.IsPlaying("attack"));
		Assert.False(ZombiesAI_laying.isZombieHitPlayer);
		blocker.SetActive(false);
		// Frames run until the hit roll lands, capped at 500.
		for (int frames = 0; !ZombiesAI_laying.isZombieHitPlayer && frames < 500; frames++) Engine.Frame();
		Assert.True(ZombiesAI_laying.isZombieHitPlayer);
		// The attack sound follows the hit by half a second: it is absent at 0.48 and logged once
		// by 0.52.
		Engine.Wait(0.48f);
		Assert.DoesNotContain("PlayOneShot", log.ToString());
		Engine.Wait(0.04f);
		Assert.Single(log.ToString().Split('\n'), l => l.StartsWith("PlayOneShot zombieAttack"));
	}
}
