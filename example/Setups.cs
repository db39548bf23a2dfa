// The objects that each scene would hold, with the inspector fields that the scene would fill:
// placeholder textures, clips and skins, and child objects by the names the scripts look up.
// The tests build the same setups.
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Each setup wires its objects by assigning fields right after AddComponent, so those fields are
/// already set when the first Engine.Frame calls Start.
/// </summary>
public static class Setups
{
	// Replaces the current objects with those of the named setup.
	public static void Build(string name)
	{
		// Clear runs first so that FindObjectsOfType in Program.Show and Program.Call sees only
		// this setup's objects; it does not reset time, PlayerPrefs or input, so these carry over
		// between setups.
		Engine.Clear();
		switch (name)
		{
			case "splash": Splash(); break;
			case "startmenu": StartMenu(); break;
			case "menu": Menu(); break;
			// The five intro setups differ only in the component type; each gets an 11-style skin
			// and leaves Application.loadedLevel as it was.
			case "intro1": Make("LoadGameLevels").AddComponent<LoadGameLevels>().mySkin = Skin(11); break;
			case "intro2": Make("Loadmenu12").AddComponent<Loadmenu12>().mySkin = Skin(11); break;
			case "intro3": Make("Loadmenu13").AddComponent<Loadmenu13>().mySkin = Skin(11); break;
			case "intro4": Make("Loadmenu14").AddComponent<Loadmenu14>().mySkin = Skin(11); break;
			case "intro5": Make("Loadmenu15").AddComponent<Loadmenu15>().mySkin = Skin(11); break;
			case "settings": Settings(); break;
			case "mission": Mission(); break;
			case "helicopters": Helicopters(); break;
			case "zombies": Zombies(); break;
			// An unknown name throws after Clear has already emptied the scene, so the host is
			// left with no objects.
			default: throw new ArgumentException("unknown setup: " + name);
		}
	}

	static GameObject Make(string name, Transform parent = null)
	{
		GameObject g = new GameObject(name);
		g.transform.parent = parent;
		return g;
	}

	static Texture2D Tex(string name)
	{
		return new Texture2D { name = name };
	}

	static AudioClip Clip(string name)
	{
		return new AudioClip { name = name };
	}

	/// <summary>
	/// customStyles gets that many separate GUIStyle objects, indices 0 to styles - 1: Skin(11)
	/// covers 0 to 10, and Skin(3) covers 0 to 2.
	/// </summary>
	static GUISkin Skin(int styles)
	{
		return new GUISkin { name = "skin", customStyles = Enumerable.Range(0, styles).Select(i => new GUIStyle()).ToArray() };
	}

	static void Splash()
	{
		// This is set before the component is added, so its code sees scene index 0 from its first
		// frame.
		Application.loadedLevel = 0;
		Make("SplashScreen").AddComponent<SplashScreen>().splashTexture = Tex("splash");
	}

	// Scene 0: the start menu, with the ads manager and its loading screen.
	static void StartMenu()
	{
		Application.loadedLevel = 0;
		GameObject menu = Make("Menu");
		menu.AddComponent<Rigidbody>();
		menu.AddComponent<AudioSource>();
		Menuesd menuesd = menu.AddComponent<Menuesd>();
		menuesd.mySkin = Skin(11);
		menuesd.buttonClick = Clip("buttonClick");
		menuesd.texQuit = Tex("texQuit");
		menuesd.BG = Tex("BG");
		menuesd.closebuttondialog = Tex("closebuttondialog");
		menuesd.download = Tex("download");
		menuesd.title = Tex("title");
		menuesd.levelCleared = Tex("levelCleared");
		menuesd.soundPop = Tex("soundPop");
		// LoadingScreen is its own root object with no components, not a child of AdsManager.
		Make("AdsManager").AddComponent<AdsManager>().LoadingScreen = Make("LoadingScreen");
	}

	// Scene 1: the main menu.
	static void Menu()
	{
		Application.loadedLevel = 1;
		GameObject menu = Make("MainMenu");
		MainMenuUI ui = menu.AddComponent<MainMenuUI>();
		ui.mySkin = Skin(11);
		ui.musicOff = Make("musicOff");
	}

	static void Settings()
	{
		GameObject settings = Make("SoundSettings");
		settings.AddComponent<AudioSource>();
		settings.AddComponent<SoundChanger>().buttonClick = Clip("buttonClick");
	}

	// Scene 1: the tank mission.
	static void Mission()
	{
		Application.loadedLevel = 1;
		Make("GameController").AddComponent<GameControllerScript>().guiSkin = Skin(11);
		CameraStatus status = Make("CameraStatus").AddComponent<CameraStatus>();
		status.isCubeActive = Make("Cube");
		// The cube exists but starts inactive, so anything on it sits out Start and Update until
		// it is switched on.
		status.isCubeActive.SetActive(false);
		status.enemy1 = Make("Enemy1");
		status.enemy2 = Make("Enemy2");
		status.enemy3 = Make("Enemy3");
		status.enemy4 = Make("Enemy4");
		status.enemy5 = Make("Enemy5");
		status.enemy6 = Make("Enemy6");
		status.mainCamra = Make("mainCamera");
		status.gunViewCamra = Make("gunViewCamera");
		status.gun = Make("Gun");
		Make("Player").AddComponent<FPSInputController>();
		GameObject marines = Make("MarineTroopFireSquat");
		// The patrol component sits on the same object and is handed over by reference.
		marines.AddComponent<ActivationMarineTroopFireSquat>().PatrolBehaviorVar = marines.AddComponent<PatrolBehavior>();
		GameObject walkers = Make("WalkingSquat1");
		walkers.AddComponent<ActivationWalkingsquat1>().PatrolBehaviorVar = walkers.AddComponent<PatrolBehavior>();
		GameObject soldier = Make("Soldier");
		// The clip's state is registered but not playing; only Animation.Play("celebration2")
		// starts it.
		soldier.AddComponent<Animation>().AddClip(new AnimationClip { name = "celebration2" }, "celebration2");
		soldier.AddComponent<animationcontrol>();
	}

	// Four waves of inactive helicopters, ten spawn points round the player (who holds the main
	// camera), and the gun and rotors on wave 1's helicopter.
	static void Helicopters()
	{
		GameObject player = Make("Player");
		// The tag plus an enabled Camera make this object Camera.main, which returns the first
		// enabled camera on an object tagged MainCamera.
		player.tag = "MainCamera";
		player.AddComponent<Camera>();
		HeliInstantiate waves = Make("HeliInstantiate").AddComponent<HeliInstantiate>();
		waves.mySkin = Skin(3);
		waves.Player = player;
		waves.heliGunPos = Make("heliGunPos");
		// These are ten points 36 degrees apart on a ring of radius 60 at height 30: HeliSpawn0 is
		// at (0, 30, 60), and HeliSpawn5, at bearing 180, is near (0, 30, -60).
		waves.HeliSpawn = Enumerable.Range(0, 10).Select(i => Place(Make("HeliSpawn" + i), i * 36, 60, 30)).ToArray();
		// The waves hold 1, 4, 8 and 11 helicopters; wayPoint5 is an empty array, so its Length is
		// 0 rather than a null reference.
		waves.wayPoint1 = Wave(1, 1);
		waves.wayPoint2 = Wave(2, 4);
		waves.wayPoint3 = Wave(3, 8);
		waves.wayPoint4 = Wave(4, 11);
		waves.wayPoint5 = new GameObject[0];
		// Only wave 1's single helicopter gets the rotor and gun scripts; the others carry only
		// sound, Fire1 and the removal script.
		GameObject heli = waves.wayPoint1[0];
		HeliMainWingSpinMachineGun gun = heli.AddComponent<HeliMainWingSpinMachineGun>();
		gun.backFan = Make("backFan", heli.transform);
		gun.topfan = Make("topFan", heli.transform);
		gun.health = Make("health", heli.transform);
		Transform gunMount = Make("Gun", heli.transform).transform;
		Make("muzzleFlash", gunMount).SetActive(false);
		Make("HeliGunSound", gunMount).SetActive(false);
		// HeliBackWingSpin gets its own tailFan child, separate from the backFan that
		// HeliMainWingSpinMachineGun holds.
		heli.AddComponent<HeliBackWingSpin>().backFan = Make("tailFan", heli.transform);
	}

	// Puts the object on a circle round the origin, at that bearing in degrees.
	static GameObject Place(GameObject g, float bearing, float radius, float height)
	{
		// Bearing 0 points along +z and bearing 90 along +x: Place(g, 90, 60, 30) gives x = 60, y
		// = 30, z about 0.
		double angle = bearing * Math.PI / 180;
		g.transform.position = new Vector3((float)(radius * Math.Sin(angle)), height, (float)(radius * Math.Cos(angle)));
		return g;
	}

	// Inactive helicopters, each with its sound, its "Fire1" child and its removal script watching
	// an inactive status child.
	static GameObject[] Wave(int wave, int count)
	{
		return Enumerable.Range(1, count).Select(i =>
		{
			// Helicopter i sits at bearing i * 30 on a ring of radius 120 at height 40, so the
			// same index in different waves shares a position: Wave1Heli1 and Wave2Heli1 are both
			// at bearing 30.
			GameObject heli = Place(Make("Wave" + wave + "Heli" + i), i * 30, 120, 40);
			heli.AddComponent<AudioSource>();
			Make("Fire1", heli.transform).SetActive(false);
			HeliDisactives removal = heli.AddComponent<HeliDisactives>();
			removal.Apachi = heli;
			removal.helistatus = Make("status", heli.transform);
			removal.helistatus.SetActive(false);
			// The helicopter is switched off last, after its children and scripts are in place, so
			// none of its scripts start until something activates it.
			heli.SetActive(false);
			return heli;
		}).ToArray();
	}

	// PlayerMobile with the main camera, and a zombie of each kind 20 units away.
	static void Zombies()
	{
		GameObject player = Make("PlayerMobile");
		GameObject camera = Make("Main Camera", player.transform);
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		// This is a default capsule of radius 0.5 at the camera; Physics.Raycast skips a collider
		// whose sphere holds the ray's origin, so rays cast from the camera's position do not hit
		// it.
		camera.AddComponent<CapsuleCollider>();
		// The laying zombie stands 20 units along +z and the squad zombie 20 units along -z, both
		// at ground level.
		Zombie<ZombiesAI_laying>("LayingZombie", 20, player.transform);
		Zombie<ZombiesAI_squad>("SquadZombie", -20, player.transform);
	}

	static void Zombie<T>(string name, float z, Transform player) where T : Component
	{
		GameObject zombie = Make(name);
		zombie.transform.position = new Vector3(0, 0, z);
		zombie.AddComponent<Rigidbody>();
		zombie.AddComponent<CapsuleCollider>();
		zombie.AddComponent<AudioSource>();
		Animation animation = zombie.AddComponent<Animation>();
		// dynamic lets one method fill both AI types, which share these member names; the
		// assignments bind at run time, so a member that one type lacks throws when the setup is
		// built.
		dynamic ai = zombie.AddComponent<T>();
		// This Clip overload also registers an animation state of the same name, so Play("move")
		// finds it; the audio clips below come from the other overload and have no state.
		ai.moveAnim = Clip(animation, "move");
		ai.attackAnim = Clip(animation, "attack");
		ai.idleAnim = Clip(animation, "idle");
		ai.zombieFootStep = Clip("zombieFootStep");
		ai.zombieAttack1 = Clip("zombieAttack1");
		ai.zombieAttack2 = Clip("zombieAttack2");
		ai.playerHit1 = Clip("playerHit1");
		ai.playerHit2 = Clip("playerHit2");
		ai.model = zombie.transform;
		ai.zombieForDist = zombie.transform;
		// playerForDist is PlayerMobile's transform, not its camera child's.
		ai.playerForDist = player;
	}

	static AnimationClip Clip(Animation animation, string name)
	{
		AnimationClip clip = new AnimationClip { name = name };
		animation.AddClip(clip, name);
		return clip;
	}
}
