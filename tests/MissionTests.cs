/*
 * Runs the mission scene's pause menu, start-up reset, end screens and player view. Pause resumes,
 * restarts the loaded scene or loads scene 1, and it is not drawn while a next box or all-clear is
 * up. With kills set after Start, the completed screen (scene 1 only) or the failed screen shows
 * the tallies and adds the run's XP to the stored total once. Firing stops both squads'
 * patrolling, and the first touch shows the cameras.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MissionTests : GameTest
{
	[Fact]
	public void PauseMenuResumesRestartsTheSceneOrGoesToTheMainMenu()
	{
		Setups.Build("mission");
		Engine.Click(1174, 106);
		Assert.True(Drawn("\"Pause\""));
		Assert.True(Drawn("resume") && Drawn("restart 1") && Drawn("menu 1"));
		Engine.Click(410, 400);
		Assert.False(GameControllerScript.isPause);
		Assert.True(Drawn("pauseBrn"));
		// Restart reloads whichever scene is loaded, so setting scene 3 tells it apart from the
		// menu's LoadLevel 1.
		Application.loadedLevel = 3;
		Engine.Click(1174, 106);
		Engine.Click(641, 400);
		Assert.Single(Lines("LoadLevel 3"));
		Setups.Build("mission");
		Engine.Click(1174, 106);
		Engine.Click(870, 400);
		Assert.Single(Lines("LoadLevel 1"));
	}

	[Fact]
	public void NoPauseMenuWhileTheNextBoxOrAllClearIsUp()
	{
		Setups.Build("mission");
		// The pause click still sets isPause, but the menu is drawn only once neither flag is set.
		EnemyTankActivewaypointclear.isNextBox = true;
		Engine.Click(1174, 106);
		Assert.True(GameControllerScript.isPause);
		Assert.False(Drawn("\"Pause\""));
		EnemyTankActivewaypointclear.isNextBox = false;
		EnemyTankActivewaypointclear.isAllCear = true;
		Engine.Frame();
		Assert.False(Drawn("\"Pause\""));
		EnemyTankActivewaypointclear.isAllCear = false;
		Engine.Frame();
		Assert.True(Drawn("\"Pause\""));
	}

	[Fact]
	public void StartClearsTheCountersAndThePlayerDestroyedFlag()
	{
		// These are set after the per-test reset, so only Start can bring them back to zero.
		GameControllerScript.tankDestroyedCount = 9;
		GameControllerScript.machineGunDestroyedCount = 2;
		GameControllerScript.xpPoint = 30;
		GameControllerScript.isPause = true;
		GameControllerScript.gameOver = true;
		EnemyBulletCollision.isPlayerDestroyed = true;
		Setups.Build("mission");
		Engine.Frame();
		Assert.Equal(0, GameControllerScript.tankDestroyedCount + GameControllerScript.machineGunDestroyedCount + GameControllerScript.xpPoint);
		Assert.False(GameControllerScript.isPause || GameControllerScript.gameOver || EnemyBulletCollision.isPlayerDestroyed);
		Assert.True(Drawn("pauseBrn"));
		Assert.False(Drawn("Mission"));
	}

	// The enemy and bullet scripts that count the kills are not in this code: the test sets the
	// counters after Start, as they would.
	static void Destroyed(int machineGuns, int tanks)
	{
		// Runs a frame first so that Start has already run and cannot wipe the values set next.
		Engine.Frame();
		GameControllerScript.machineGunDestroyedCount = machineGuns;
		GameControllerScript.tankDestroyedCount = tanks;
		GameControllerScript.cannonGunDestroyedCount = 3;
		GameControllerScript.oilTankerDestroyedCount = 4;
		GameControllerScript.xpPoint = 30;
		PlayerPrefs.SetInt("XPPoint", 150);
	}

	[Fact]
	public void MissionCompletedShowsTheTalliesAndAddsTheXpOnce()
	{
		Setups.Build("mission");
		Destroyed(2, 9);
		Engine.Wait(1);
		Assert.True(Drawn("\"Mission Completed \""));
		// Labels ending in a digit, in drawing order: tanks 9, machine guns 2, an unset count 0,
		// cannon guns 3, oil tankers 4, then the total 180, which is the stored 150 plus this
		// run's 30.
		Assert.Equal(new[] { "\"9\"", "\"2\"", "\"0\"", "\"3\"", "\"4\"", "\"180\"" },
			Engine.Draws.Where(d => d.StartsWith("Label") && char.IsDigit(d[^2])).Select(d => d.Substring(d.IndexOf('"'))));
		Assert.Equal(180, PlayerPrefs.GetInt("XPPoint"));
		// The total is written once even though the screen stays up across frames.
		Assert.Single(Lines("PlayerPrefs XPPoint = 180"));
		Assert.False(Drawn("pauseBrn"));
		Engine.Click(400, 600);
		Assert.Single(Lines("LoadLevel 1"));
	}

	[Fact]
	public void MissionCompletedNeedsSceneOne()
	{
		Setups.Build("mission");
		Application.loadedLevel = 2;
		Destroyed(2, 9);
		Engine.Frame();
		// On scene 2 neither the completed screen nor the XP write happens, so the stored 150 is
		// unchanged.
		Assert.False(Drawn("Mission Completed"));
		Assert.Equal(150, PlayerPrefs.GetInt("XPPoint"));
	}

	[Fact]
	public void MissionFailedShowsTheTalliesAndLoadsTheMenuOrRestarts()
	{
		Setups.Build("mission");
		Application.loadedLevel = 3;
		Destroyed(1, 5);
		EnemyBulletCollision.isPlayerDestroyed = true;
		Engine.Wait(1);
		Assert.True(Drawn("\"Mission Failed \""));
		Assert.True(Drawn("\"5\"") && Drawn("\"180\""));
		Assert.Single(Lines("PlayerPrefs XPPoint = 180"));
		// On the failed screen, the right button restarts the current scene (3 here) and the left
		// one loads scene 1.
		Engine.Click(780, 600);
		Assert.Single(Lines("LoadLevel 3"));
		Setups.Build("mission");
		Destroyed(1, 5);
		EnemyBulletCollision.isPlayerDestroyed = true;
		Engine.Click(400, 600);
		Assert.Single(Lines("LoadLevel 1"));
	}

	[Fact]
	public void FiringStopsBothSquadsPatrolling()
	{
		Setups.Build("mission");
		Engine.Wait(0.1f);
		Assert.All(Object.FindObjectsOfType(typeof(PatrolBehavior)), p => Assert.True(((PatrolBehavior)p).enabled));
		// A touch low in the middle fires; afterwards both patrol components are still found,
		// which means still active, but disabled.
		Engine.Click(640, 600);
		Engine.Wait(1);
		Assert.Equal(2, Object.FindObjectsOfType(typeof(PatrolBehavior)).Length);
		Assert.All(Object.FindObjectsOfType(typeof(PatrolBehavior)), p => Assert.False(((PatrolBehavior)p).enabled));
	}

	[Fact]
	public void FirstTouchShowsTheCamerasAndTheCubeDrainsHealth()
	{
		Setups.Build("mission");
		Engine.Frame();
		// GameObject.Find skips inactive objects, so null means the enemies and both cameras are
		// all hidden before the first touch.
		Assert.Null(GameObject.Find("Enemy1") ?? GameObject.Find("Enemy6") ?? GameObject.Find("mainCamera") ?? GameObject.Find("gunViewCamera"));
		Assert.True(CameraStatus.isReadarActive);
		Engine.Key(KeyCode.Space);
		Assert.True(GameObject.Find("mainCamera") && GameObject.Find("gunViewCamera"));
		Assert.False(CameraStatus.isReadarActive);
		Assert.True(CameraStatus.isScreenTouchr);
		Assert.Equal(100, GamePlay.playerHealth);
		Find<CameraStatus>().isCubeActive.SetActive(true);
		Engine.Wait(2);
		// Health drops about one point per second while the cube is active: 100 to 98 over two
		// seconds, to three decimals.
		Assert.Equal(98, GamePlay.playerHealth, 3);
	}

	[Fact]
	public void SoldierKeepsPlayingItsCelebration()
	{
		Setups.Build("mission");
		Engine.Frame();
		Animation animation = GameObject.Find("Soldier").GetComponent<Animation>();
		Assert.True(animation.IsPlaying("celebration2"));
		// A manual stop lasts only until the next frame plays the clip again.
		animation.Stop("celebration2");
		Engine.Frame();
		Assert.True(animation.IsPlaying("celebration2"));
	}
}
