/*
 * Plays full bowling rounds through the simulated engine and checks what the player sees, hears
 * and keeps: swipe throws, pin counting, the result panel, saved scores, input rules, pause
 * popups, obstacles and the sound setting. Each test starts from OpenBeach or Game.Boot and throws
 * with Game.Swipe. It then advances time with Engine.Frame, Engine.Run or Engine.RunUntil until
 * the awaited state appears. The static helpers query the scene on every call, so anything read
 * after a replay or a new level reflects the objects as they then stand.
 */
using System.Linq;
using EasyMobile;
using Lorvanor.Bowling.Host;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace Lorvanor.Bowling.Tests
{
	public class RoundTests : EngineTest
	{
		/// <summary>
		/// A 300-unit upward screen drag that every test using it over 0.2 seconds expects to throw
		/// the ball.
		/// </summary>
		static readonly Vector2 Up = new Vector2(0, 300);

		static AlleySection[] Sections()
		{
			// GetComponentsInChildren returns sections in hierarchy order, which the tests rely on
			// when they take index 0 and 1 as the first and second pin sets.
			return Game.Find<AlleySectionGroup>().GetComponentsInChildren<AlleySection>();
		}

		/// <summary>Every pin of the level, those knocked down and hidden too.</summary>
		static PinScript[] Pins()
		{
			// Walks only the direct child transforms of each pin set, so anything nested deeper is
			// not included.
			return Sections().SelectMany(s => s.m_pinSet.transform.Cast<Transform>()).Select(t => t.GetComponent<PinScript>()).ToArray();
		}

		/// <summary>
		/// Finds the BowlingPlayer afresh on each read, so the value stays valid after a replay.
		/// </summary>
		static bool Thrown { get { return Game.Find<BowlingPlayer>().ballHasThrown(); } }

		static bool Played(AudioSource source, AudioClip clip)
		{
			// True if the recorded plays hold the clip at least once; the order and count of plays
			// are ignored.
			return source.Played.Any(p => p.Key == clip);
		}

		/// <summary>Sends the ball into the pin set's trigger, off to the side of the pins, then puts it away.</summary>
		static void BallThroughTrigger(PinSet set)
		{
			Transform ball = Game.Find<BowlingPlayer>().m_ball;
			// BoxCollider.center is in the pin set's local space, so TransformPoint turns it into
			// the world point the ball is placed against.
			Vector3 trigger = set.transform.TransformPoint(set.GetComponent<BoxCollider>().center);
			// Turning off isKinematic lets the physics step carry the ball at the given speed
			// toward negative z.
			ball.GetComponent<Rigidbody>().isKinematic = false;
			ball.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, -60);
			// The offset of 3 sideways and 1.5 forward keeps the ball clear of the pins, so only
			// the pin set's own counting decides which pins are down.
			ball.position = trigger + new Vector3(3, 0, 1.5f);
			// The first frame lets the trigger see the ball; the second, after Hide, lets the game
			// react before callers read the counts.
			Engine.Frame(Game.FrameTime);
			ball.GetComponent<BowlingBall>().Hide();
			Engine.Frame(Game.FrameTime);
		}

		[Fact]
		public void ARoundIsThrownCountedEndedAndKept()
		{
			Game.Boot();
			MyGameServicesScript.Instance.ShowLeaderboardUI();
			string style = App.Constants.BallStyles[1];
			// Grants 3 uses of style 1; after one finished round the test expects 2, so each round
			// spends one use.
			PlayerProfile.Instance.addBallStyle(style, 3);
			InGameMenu menu = OpenBeach();
			// Selecting index 1 after OpenBeach makes the round use the style just granted.
			BallManager.Instance.setCurrentBallIdx(1);
			BowlingPlayer player = Game.Find<BowlingPlayer>();
			Rigidbody ball = player.m_ball.GetComponent<Rigidbody>();

			Game.Swipe(Game.BallOnScreen, Game.BallOnScreen + Up, 0.2f);
			Assert.False(ball.isKinematic);
			Assert.True(ball.velocity.z < 0);
			// The second section's pin set stays inactive until the ball nears it, and RunUntil
			// gives it 10 seconds while the camera follows the ball toward negative z.
			PinSet second = Sections()[1].m_pinSet;
			Assert.False(second.gameObject.activeSelf);
			Assert.True(Engine.RunUntil(() => second.gameObject.activeSelf, 10f, Game.FrameTime));
			Assert.True(player.mainCamera.transform.position.z < Scenes.CameraStart.z);
			// The game-over view appears while the result panel is still hidden; PlayToResult then
			// waits up to 5 seconds for the result.
			Assert.True(Engine.RunUntil(() => menu.gameOverScript.gameObject.activeSelf, 30f, Game.FrameTime));
			Assert.False(menu.resultLongPath.activeSelf);
			Assert.True(Game.PlayToResult(5f));

			AlleySection[] sections = Sections();
			// Score and strikes are both summed over all sections for comparison with the labels.
			int fallen = sections.Sum(s => s.getPinFallenSoFar());
			int strikes = sections.Sum(s => s.getStrikes());
			ResultLongPathScript result = menu.resultLongPath.GetComponent<ResultLongPathScript>();
			Assert.True(fallen > 0);
			Assert.Equal(fallen.ToString(), menu.topBarScript.pinCount.text);
			Assert.Equal("Easy:1", result.titleText.text);
			Assert.Equal(fallen.ToString(), result.yourScoreText.text);
			Assert.Equal(strikes.ToString(), result.strikeText.text);
			Assert.Equal("100", result.totalPinText.text);
			// The highest-score label shows the best before this round, 0 on a fresh profile,
			// while Highest_1_1 already holds the new score.
			Assert.Equal("0", result.yourHighestScoreText.text);
			Assert.Equal(fallen, PlayerPrefs.GetInt("Highest_1_1", -1));
			Assert.Equal(1, PlayerPrefs.GetInt("NumberGamePlayed", 0));
			long reported = -1;
			// The callback's value is asserted right after the call, so the lookup completes
			// synchronously.
			GameServices.LoadLocalUserScore("Easy Level 1", (name, score) => reported = score.value);
			Assert.Equal(fallen, reported);
			Assert.Equal(2, PlayerProfile.Instance.getBallStyleNum(style));
			AudioSource voice = player.GetComponent<AudioSource>();
			Assert.True(Played(voice, SoundManager.Instance.throwBall) && Played(voice, SoundManager.Instance.endGameSound));
			Assert.Contains(Pins(), p => Played(p.GetComponent<AudioSource>(), SoundManager.Instance.pinHit));
			// The result panel enters at x = -2 and has slid to the origin within 1.1 seconds.
			Assert.Equal(new Vector3(-2, 0, 0), menu.resultLongPath.transform.position);
			Engine.Run(1.1f, Game.FrameTime);
			Assert.Equal(Vector3.zero, menu.resultLongPath.transform.position);

			// Replay must reset the first pin set, with none fallen and pin_1 to pin_10 all active
			// again.
			result.OnReplayButton();
			Game.ReadyToThrow();
			Assert.False(menu.resultLongPath.activeSelf);
			PinSet first = Sections()[0].m_pinSet;
			Assert.Equal(0, first.getPinFallenSoFar());
			Assert.All(Enumerable.Range(1, 10), i => Assert.True(first.transform.Find("pin_" + i).gameObject.activeSelf));
			// Bent well to one side, the throw leaves the alley and still reaches the level's end.
			Game.Swipe(Game.BallOnScreen, Game.BallOnScreen + new Vector2(150, 300), 0.2f);
			Assert.True(Thrown);
			// Sideways over forward speed, times the end trigger's z, gives the sideways drift at
			// that z if the heading holds; the -20 bound demands a large drift, and the later
			// waits still require a result and a score.
			Assert.True(ball.velocity.x / ball.velocity.z * Scenes.EndTriggerZ < -20f);
			Assert.True(Engine.RunUntil(() => menu.gameOverScript.gameObject.activeSelf, 30f, Game.FrameTime));
			Assert.True(Game.PlayToResult(5f));
			Assert.Equal(Sections().Sum(s => s.getPinFallenSoFar()).ToString(), result.yourScoreText.text);
		}

		[Fact]
		public void OnlyAFastUprightSwipeFromTheBallThrowsIt()
		{
			OpenBeach();
			Vector2 at = Game.BallOnScreen;

			// Each of these four breaks one rule: 40 units is too short, (400, 150) is too flat,
			// 100 units over a full second is too slow, and starting 200 units right of the ball
			// misses it.
			Game.Swipe(at, at + new Vector2(0, 40), 0.2f);
			Assert.False(Thrown);
			Game.Swipe(at, at + new Vector2(400, 150), 0.2f);
			Assert.False(Thrown);
			Game.Swipe(at, at + new Vector2(0, 100), 1f);
			Assert.False(Thrown);
			Game.Swipe(at + new Vector2(200, 0), at + new Vector2(200, 300), 0.2f);
			Assert.False(Thrown);

			// A drag up and to the right throws, and the ball must then move along the camera's
			// right axis, so the swipe's sideways part carries into its direction.
			Game.Swipe(at, at + new Vector2(100, 300), 0.2f);
			Assert.True(Thrown);
			Vector3 cameraRight = Camera.main.transform.rotation * new Vector3(1, 0, 0);
			Rigidbody ball = Game.Find<BowlingPlayer>().m_ball.GetComponent<Rigidbody>();
			Assert.True(Vector3.Dot(ball.velocity, cameraRight) > 0);

			float sideways = Vector3.Dot(ball.velocity, cameraRight);
			// Pressing on the ball's old screen point and dragging 40 units left after the throw
			// lowers the rightward speed within one frame.
			Engine.MouseDown(at);
			Engine.Frame(Game.FrameTime);
			Engine.MouseDrag(at + new Vector2(-40, 0));
			Engine.Frame(Game.FrameTime);
			Assert.True(Vector3.Dot(ball.velocity, cameraRight) < sideways);
			// Cutting forward speed to 5 is undone within one frame, the speed going beyond 30
			// again.
			ball.velocity = new Vector3(0, 0, -5);
			Engine.Frame(Game.FrameTime);
			Assert.True(ball.velocity.z < -30);
		}

		[Fact]
		public void MovedOrTiltedPinsAreDownAndAllDownIsAStrike()
		{
			InGameMenu menu = OpenBeach();
			PinSet set = Sections()[0].m_pinSet;
			// Pin_1 is shifted one unit, pin_2 and pin_4 are tilted 20 degrees, pin_3 only 5; the
			// expected 3 shows a move or a 20 degree tilt counts as down while 5 degrees does not.
			set.transform.Find("pin_1").localPosition += new Vector3(1, 0, 0);
			set.transform.Find("pin_2").localRotation = Quaternion.Euler(0, 0, 20);
			set.transform.Find("pin_3").localRotation = Quaternion.Euler(0, 0, 5);
			set.transform.Find("pin_4").localRotation = Quaternion.Euler(20, 0, 0);

			BallThroughTrigger(set);
			Assert.Equal(3, set.getPinFallenSoFar());
			Assert.True(set.transform.Find("pin_3").gameObject.activeSelf);
			// The pop-up counter is at full size after 1.1 seconds and gone after 2 more, while
			// the strike graphic never grew.
			Assert.Equal("3", menu.pinCountScript.countGroup.GetComponentInChildren<UILabel>().text);
			Assert.Equal("3", menu.topBarScript.pinCount.text);
			Engine.Run(1.1f, Game.FrameTime);
			Assert.Equal(Vector3.one, menu.pinCountScript.countGroup.transform.localScale);
			Engine.Run(2f, Game.FrameTime);
			Assert.Equal(Vector3.zero, menu.pinCountScript.countGroup.transform.localScale);
			Assert.Equal(Vector3.zero, menu.strikeScript.graphic.transform.localScale);

			// A new frame resets the set, then every pin is moved one unit in z so all ten count
			// as down and the throw scores one strike.
			set.CreateNewFrame();
			for (int i = 1; i <= 10; i++)
				set.transform.Find("pin_" + i).localPosition += new Vector3(0, 0, 1);
			BallThroughTrigger(set);
			Assert.Equal(1, set.countStrike());
			// The strike effect is active by 0.6 seconds and the graphic reaches full size by 1.1
			// seconds.
			Engine.Run(0.6f, Game.FrameTime);
			Assert.True(menu.strikeScript.effect.activeSelf);
			Engine.Run(0.5f, Game.FrameTime);
			Assert.Equal(Vector3.one, menu.strikeScript.graphic.transform.localScale);

			// A pin set placed away from the origin has every pin standing before its first frame.
			Transform prefab = LevelManager.Instance.m_groupGenerator.m_pinSets.Find("Pin_10");
			// getPinFalling is read straight after Instantiate, before any frame runs.
			Assert.Equal(0, Object.Instantiate(prefab, new Vector3(0, 0, -30), Quaternion.identity).GetComponent<PinSet>().getPinFalling());
		}

		[Fact]
		public void APopupPausesTheRoundUntilItClosesOrEscapeLeavesHelp()
		{
			InGameMenu menu = OpenBeach();
			Vector2 at = Game.BallOnScreen;

			// While help is open a valid swipe does not throw; Escape closes it within one frame
			// and the same swipe then throws.
			menu.m_commonMenu.OnHelpOpen();
			Game.Swipe(at, at + Up, 0.2f);
			Assert.False(Thrown);
			Engine.KeyDown(KeyCode.Escape);
			Engine.Frame(Game.FrameTime);
			Game.Swipe(at, at + Up, 0.2f);
			Assert.True(Thrown);

			// Replay plus ReadyToThrow puts a fresh ball in place so the settings popup is tested
			// the same way.
			menu.OnReplayButton();
			Game.ReadyToThrow();
			menu.m_commonMenu.OnSettingOpen();
			Game.Swipe(at, at + Up, 0.2f);
			Assert.False(Thrown);
			menu.m_commonMenu.OnSettingClose();
			Game.Swipe(at, at + Up, 0.2f);
			Assert.True(Thrown);

			menu.OnQuitYes();
			Engine.Frame(Game.FrameTime);
			Assert.Equal(App.Constants.MainMenuScene, SceneManager.GetActiveScene().name);
		}

		[Fact]
		public void ObstaclesResetCannonsFireOnTheirIntervalAndMoversTakeTheirPathsInTurn()
		{
			InGameMenu menu = OpenBeach();
			// One frame after creating level 2, 4 the cannon has fired once; shots are found by
			// clone name among all rigidbodies.
			LevelManager.Instance.createLevel(2, 4);
			Engine.Frame(Game.FrameTime);

			ShootBall cannon = Game.Find<ShootBall>();
			System.Func<GameObject[]> shots = () => Object.FindObjectsOfType(typeof(Rigidbody)).Cast<Rigidbody>()
				.Where(b => b.name == "CannonBall(Clone)").Select(b => b.gameObject).ToArray();
			GameObject firstShot = shots().Single();
			// The shot's velocity must equal the head-minus-tail vector scaled by XSpeed exactly.
			Vector3 direction = (cannon.m_headPos.position - cannon.m_tailPos.position) * cannon.XSpeed;
			Assert.Equal(direction, firstShot.GetComponent<Rigidbody>().velocity);
			// A second shot follows one interval later; by 3.05 seconds in all the first is
			// destroyed, which a Unity object reports as false, and one shot remains.
			Engine.Run(cannon.shootingBallInterval + 0.05f, Game.FrameTime);
			Assert.Equal(2, shots().Length);
			Engine.Run(3f - cannon.shootingBallInterval, Game.FrameTime);
			Assert.False(firstShot);
			Assert.Single(shots());

			Game.ReadyToThrow();
			// Hitting the first section's obstacle must play the default collision clip and spawn
			// HitEffect; replay then undoes a 2-unit shift.
			Transform obstacle = Sections()[0].m_staticObstacle.GetComponentInChildren<ObstacleScript>().transform;
			Game.Swipe(Game.BallOnScreen, Game.BallOnScreen + Up, 0.2f);
			Assert.True(Engine.RunUntil(() => obstacle.GetComponent<AudioSource>().Played.Any(), 5f, Game.FrameTime));
			Assert.Equal(SoundManager.Instance.obstacleCollisionDefault, obstacle.GetComponent<AudioSource>().Played[0].Key);
			Assert.NotNull(GameObject.Find("HitEffect(Clone)"));
			Vector3 start = obstacle.localPosition;
			obstacle.localPosition += new Vector3(2, 0, 0);
			menu.OnReplayButton();
			Assert.Equal(start, obstacle.localPosition);

			LevelManager.Instance.createLevel(3, 2);
			Engine.Frame(Game.FrameTime);
			// The mover stays on path 0 for over 0.3 seconds after reaching its second waypoint
			// and is on path 1 by 0.7 seconds.
			hoMoveMulti mover = Game.Find<hoMoveMulti>();
			Transform path1End = mover.pathContainers[0].waypoints[1];
			Assert.Same(mover.pathContainers[0], mover.currentPath);
			Assert.True(Engine.RunUntil(() => mover.transform.position == path1End.position, 5f, Game.FrameTime));
			Engine.Run(0.3f, Game.FrameTime);
			Assert.Same(mover.pathContainers[0], mover.currentPath);
			Engine.Run(0.4f, Game.FrameTime);
			Assert.Same(mover.pathContainers[1], mover.currentPath);
			Assert.True(Engine.RunUntil(() => mover.transform.position == mover.pathContainers[1].waypoints[1].position, 5f, Game.FrameTime));
			Assert.Empty(shots());
		}

		[Fact]
		public void WithSoundEffectsOffNoThrowEndOrPinSoundPlays()
		{
			Game.Boot();
			// Turning sound effects off before the location opens must leave no recorded play on
			// the player, the ball or any pin.
			SettingManager.Instance.SetSoundFx(false);
			OpenBeachAgain();
			BowlingPlayer player = Game.Find<BowlingPlayer>();

			Game.Swipe(Game.BallOnScreen, Game.BallOnScreen + Up, 0.2f);
			Assert.True(Game.PlayToResult(60f));

			Assert.Empty(player.GetComponent<AudioSource>().Played);
			Assert.Empty(player.m_ball.GetComponent<AudioSource>().Played);
			Assert.All(Pins(), p => Assert.Empty(p.GetComponent<AudioSource>().Played));

			ResultLongPathScript result = Game.Find<ResultLongPathScript>();
			// The menu button shows the loading label at once and switches to the main menu after
			// one frame.
			result.OnMenuButton();
			Assert.True(result.loadingLabel.activeSelf);
			Engine.Frame(Game.FrameTime);
			Assert.Equal(App.Constants.MainMenuScene, SceneManager.GetActiveScene().name);
		}

		/// <summary>
		/// Opens the beach location and waits until a throw can be made, after the caller has
		/// booted and changed settings itself.
		/// </summary>
		static void OpenBeachAgain()
		{
			Game.OpenLocation(LocationItemSelection.Constants.BeachLocation);
			Game.ReadyToThrow();
		}
	}
}
