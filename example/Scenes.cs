using System.Linq;
using UnityEngine;

namespace Lorvanor.Bowling.Host
{
	/// <summary>
	/// Unity's part: the game's scenes as blank placeholder objects built in code, registered with
	/// the engine stand-in under the names that the game loads.
	/// </summary>
	public static class Scenes
	{
		public const string Startup = "Startup";

		/// <summary>The level end trigger lies past the longest level: ten sections of the longest alley.</summary>
		public static float EndTriggerZ { get { return -(App.Constants.MaxSections * Prefabs.MaxAlleyLength + 10f); } }

		/// <summary>
		/// How far the end trigger reaches to each side, up and down: a hundred level lengths. A throw
		/// may leave the alley at up to 45 degrees and steering adds sideways speed while the ball
		/// rolls, so the trigger reaches far past where a throw and its steering take the ball.
		/// </summary>
		public static float EndTriggerReach { get { return -100f * EndTriggerZ; } }

		public static readonly Vector3 BallStart = new Vector3(0, 0.5f, 2f);
		public static readonly Vector3 CameraStart = new Vector3(0, 0.5f, 12f);

		public static void Register()
		{
			Engine.RegisterScene(Startup, BuildStartup);
			Engine.RegisterScene(App.Constants.MainMenuScene, BuildMainMenu);
			Engine.RegisterScene(App.Constants.IslandScene, BuildGame);
			Engine.RegisterScene(App.Constants.SpaceScene, BuildGame);
			Engine.RegisterScene(App.Constants.MysticForestScene, BuildGame);
		}

		/// <summary>
		/// StartupScript, and LevelManager with its generator and the generator's prefabs: the
		/// profile asks LevelManager for the level counts, so it is here and kept across scenes.
		/// </summary>
		static void BuildStartup()
		{
			Build.Object("StartupScript", null, typeof(StartupScript));
			GameObject levels = Build.Object("LevelManager", null, typeof(LevelManager), typeof(AlleyGroupGenerator));
			levels.tag = App.Constants.AlleyGroupGeneratorTag;
			AlleyGroupGenerator generator = levels.GetComponent<AlleyGroupGenerator>();
			levels.GetComponent<LevelManager>().m_groupGenerator = generator;
			Prefabs.Fill(generator, levels.transform);
		}

		/// <summary>MainMenuScript, its CommonMenu, and the three locations.</summary>
		static void BuildMainMenu()
		{
			MainMenuScript menu = Build.Object("MainMenu", null, typeof(MainMenuScript)).GetComponent<MainMenuScript>();
			menu.m_internetStatus = Build.Object("InternetStatus", menu.transform, typeof(UISprite)).GetComponent<UISprite>();
			menu.m_locationGroup = Build.Object("Locations", menu.transform);
			Location(LocationItemSelection.Constants.BeachLocation, menu.m_locationGroup.transform);
			Location(LocationItemSelection.Constants.SpaceLocation, menu.m_locationGroup.transform);
			Location(LocationItemSelection.Constants.ForestLocation, menu.m_locationGroup.transform);
			menu.m_commonMenu = Menus.Common(menu.transform, false);
		}

		static void Location(string name, Transform parent)
		{
			LocationItemSelection item = Build.Object(name, parent, typeof(LocationItemSelection)).GetComponent<LocationItemSelection>();
			item.m_locationName = name;
			item.tickMark = Build.Inactive("TickMark", item.transform).transform;
			item.lockImage = Build.Object("Lock", item.transform).transform;
		}

		/// <summary>
		/// The game scene: SoundManager, PinManager and BallManager, the player with its end
		/// trigger, ball and camera, and the in-game menu with its HUD.
		/// </summary>
		static void BuildGame()
		{
			SoundManager sound = Build.Object("SoundManager", null, typeof(SoundManager)).GetComponent<SoundManager>();
			sound.obstacleCollisionDefault = new AudioClip("obstacleCollisionDefault", 0.5f);
			sound.pinHit = new AudioClip("pinHit", 0.5f);
			sound.throwBall = new AudioClip("throwBall", 0.5f);
			sound.ballRollingSound = new AudioClip("ballRollingSound", 1f);
			sound.ballAlleyImpactSound = new AudioClip("ballAlleyImpactSound", 0.5f);
			sound.openWindowSound = new AudioClip("openWindowSound", 0.5f);
			sound.endGameSound = new AudioClip("endGameSound", 1f);
			sound.addCoinSound = new AudioClip("addCoinSound", 0.5f);
			sound.buttonClickSound = new AudioClip("buttonClickSound", 0.2f);

			PinManager pins = Build.Object("PinManager", null, typeof(PinManager)).GetComponent<PinManager>();
			pins.mats = Prefabs.PinColours().Select(n => new Material(n)).ToArray();

			BallManager balls = Build.Object("BallManager", null, typeof(BallManager)).GetComponent<BallManager>();
			balls.mats = App.Constants.BallStyles.Select(n => new Material(n)).ToArray();
			balls.meshes = App.Constants.BallStyles.Select(n =>
			{
				GameObject mesh = Build.Inactive(n, balls.transform, typeof(MeshFilter));
				mesh.GetComponent<MeshFilter>().sharedMesh = new Mesh(n);
				return mesh;
			}).ToArray();

			GameObject playerObject = Build.Object("BowlingPlayer", null, typeof(BowlingPlayer));
			playerObject.tag = App.Constants.BowlingPlayerTag;
			Build.Box(playerObject, new Vector3(0, 1, EndTriggerZ), new Vector3(2 * EndTriggerReach, 2 * EndTriggerReach, 10), true);
			BowlingPlayer player = playerObject.GetComponent<BowlingPlayer>();

			GameObject ball = Build.At("Ball", playerObject.transform, BallStart, typeof(BowlingBall), typeof(Rigidbody),
				typeof(MeshFilter), typeof(AudioSource), typeof(BallRollingSoundScript));
			ball.tag = App.Constants.BowlingBallTag;
			ball.GetComponent<Rigidbody>().isKinematic = true;
			Build.Box(ball, Vector3.zero, Vector3.one, false);
			Build.Renderer(ball, "ball");
			ball.AddComponent<TrailRenderer>();
			player.m_ball = ball.transform;

			GameObject cameraObject = Build.At("Main Camera", playerObject.transform, CameraStart, typeof(Camera), typeof(CameraSmoothFollowScript));
			cameraObject.tag = "MainCamera";
			cameraObject.transform.rotation = Quaternion.Euler(0, 180, 0);
			cameraObject.GetComponent<CameraSmoothFollowScript>().bowlingScript = player;
			player.mainCamera = cameraObject.GetComponent<Camera>();

			player.m_inGameMenuScript = Menus.InGame();
		}
	}
}
