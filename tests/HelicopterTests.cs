/*
 * Runs the helicopter waves. A spawned helicopter closes on its spawn point facing it, hovers
 * there facing the origin, then moves on. Each of four waves clears only when all its helicopters
 * are down, showing a next-wave box or a final message. The fans turn, and the gun flashes and
 * sounds while facing the player unless sound is off. An active status child turns a helicopter
 * off.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class HelicopterTests : GameTest
{
	// What destroys a helicopter is not in this code: the test turns its status object on, as
	// that code would, and HeliDisactives does the rest.
	static void Destroy(params GameObject[] helicopters)
	{
		// Transform.Find also walks inactive children, so the hidden status child can be reached
		// and switched on.
		foreach (GameObject heli in helicopters) heli.transform.Find("status").gameObject.SetActive(true);
	}

	/// <summary>
	/// Cosine of the angle between the helicopter's forward and the unit direction to the target: 1
	/// means it points straight at it.
	/// </summary>
	static float Facing(GameObject heli, Vector3 target)
	{
		Vector3 to = target - heli.transform.position;
		return Vector3.Dot(heli.transform.forward, to / to.magnitude);
	}

	[Fact]
	public void FourWavesSpawnFlyHoverAndEndWithCongratulations()
	{
		Setups.Build("helicopters");
		HeliInstantiate waves = Find<HeliInstantiate>();
		GameObject heli = waves.wayPoint1[0];
		Vector3 spawn = waves.HeliSpawn[1].transform.position;
		Engine.Wait(2);
		Assert.False(heli.activeSelf);
		Engine.Wait(0.5f);
		float before = Vector3.Distance(heli.transform.position, spawn);
		Engine.Wait(1);
		// Within one second it must close more than 20 units on the spawn point.
		Assert.True(Vector3.Distance(heli.transform.position, spawn) < before - 20);
		Assert.True(Facing(heli, spawn) > 0.999f);
		Engine.Wait(1.5f);
		Assert.True(heli.transform.position == spawn);
		Assert.True(Facing(heli, Vector3.zero) > 0.999f);
		Engine.Wait(4.5f);
		Assert.False(heli.transform.position == spawn);
		GameObject[][] all = { waves.wayPoint1, waves.wayPoint2, waves.wayPoint3, waves.wayPoint4 };
		for (int wave = 0; wave < 4; wave++)
		{
			Assert.All(all[wave], h => Assert.True(h.activeSelf));
			// Only the third wave (index 2) has every Fire1 child active.
			Assert.Equal(wave == 2, all[wave].All(h => h.transform.Find("Fire1").gameObject.activeSelf));
			Destroy(all[wave]);
			Engine.Wait(3.2f);
			if (wave == 3) break;
			// The last wave breaks out before this, because it shows the final message instead of
			// a next-wave box.
			Assert.True(Drawn("\"Wave " + (wave + 2) + "\"") && Drawn("\"Press to Continue\""));
			// Clicks where "Press to Continue" is drawn; the frame after lets the next wave start.
			Engine.Click(653, 373);
			Engine.Frame();
		}
		Assert.True(Drawn("\"Congratulations\"") && Drawn("\"All Wave Points Clear\""));
		Engine.Click(643, 430);
		Assert.Single(Lines("LoadLevel 1"));
	}

	[Fact]
	public void AWaveClearsOnlyWhenAllItsHelicoptersAreDown()
	{
		Setups.Build("helicopters");
		HeliInstantiate waves = Find<HeliInstantiate>();
		Engine.Wait(2.1f);
		Destroy(waves.wayPoint1);
		Engine.Wait(3.2f);
		Engine.Click(653, 373);
		Engine.Frame();
		// Three of the four second-wave helicopters down is not enough; the wave box appears only
		// after the fourth.
		Destroy(waves.wayPoint2.Take(3).ToArray());
		Engine.Wait(4);
		Assert.False(Drawn("\"Wave 3\""));
		Destroy(waves.wayPoint2[3]);
		Engine.Wait(3.2f);
		Assert.True(Drawn("\"Wave 3\""));
	}

	[Fact]
	public void GunBlinksAndSoundsWhileFacingThePlayerAndFansTurn()
	{
		Setups.Build("helicopters");
		GameObject heli = Find<HeliInstantiate>().wayPoint1[0];
		Engine.Wait(2.08f);
		Assert.Equal(60, heli.transform.Find("backFan").eulerAngles.x, 2);
		Assert.Equal(60, heli.transform.Find("topFan").eulerAngles.z, 2);
		// The tail fan's forward must match three (20, 180, 180) turns composed on the right, the
		// way Rotate turns about the object's own axes.
		Assert.True(heli.transform.Find("tailFan").forward == Quaternion.Euler(20, 180, 180) * Quaternion.Euler(20, 180, 180) * Quaternion.Euler(20, 180, 180) * Vector3.forward);
		Assert.False(heli.transform.Find("health").gameObject.activeSelf);
		Assert.False(heli.transform.Find("Gun/muzzleFlash").gameObject.activeSelf);
		Assert.False(heli.transform.Find("Gun/HeliGunSound").gameObject.activeSelf);
		Engine.Wait(2.5f);
		Assert.True(HeliInstantiate.isRotateTowardsPlayer);
		Assert.True(heli.transform.Find("Gun/muzzleFlash").gameObject.activeSelf);
		Assert.True(heli.transform.Find("Gun/HeliGunSound").gameObject.activeSelf);
		Assert.True(heli.GetComponent<AudioSource>().enabled);
	}

	[Fact]
	public void SoundOffSilencesTheWaveAndTheGun()
	{
		PlayerPrefs.SetString("SoundOn", "False");
		Setups.Build("helicopters");
		GameObject heli = Find<HeliInstantiate>().wayPoint1[0];
		Engine.Wait(4.6f);
		Assert.True(heli.transform.Find("Gun/muzzleFlash").gameObject.activeSelf);
		Assert.False(heli.transform.Find("Gun/HeliGunSound").gameObject.activeSelf);
		Assert.False(heli.GetComponent<AudioSource>().enabled);
	}

	[Fact]
	public void StatusOnTurnsTheHelicopterAndItsChildrenOff()
	{
		Setups.Build("helicopters");
		GameObject heli = Find<HeliInstantiate>().wayPoint1[0];
		Engine.Wait(2.1f);
		Destroy(heli);
		Engine.Frame();
		Assert.False(heli.activeSelf);
		Assert.False(heli.transform.Find("Gun").gameObject.activeSelf);
		Assert.False(heli.transform.Find("status").gameObject.activeSelf);
	}
}
