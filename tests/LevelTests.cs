using System;
using System.Linq;
using Lorvanor.Bowling.Host;
using UnityEngine;
using Xunit;

namespace Lorvanor.Bowling.Tests
{
	public class LevelTests : EngineTest
	{
		/// <summary>
		/// Read through the LevelManager singleton on each use, so it is the generator of whichever
		/// game the test booted.
		/// </summary>
		static AlleyGroupGenerator Generator { get { return LevelManager.Instance.m_groupGenerator; } }

		/// <summary>
		/// The alley's index among prefab names starting with alley_ picks its length; a name not
		/// found gives index -1, which is handed on unchanged.
		/// </summary>
		static float Length(string alley)
		{
			return Prefabs.AlleyLength(Array.IndexOf(Prefabs.Names("alley_"), alley));
		}

		/// <summary>
		/// Path of a difficulty group's level table in the level menu: the group name followed by
		/// View, then ScrollView/Table.
		/// </summary>
		static Transform Table(InGameMenu menu, string groupName)
		{
			return menu.m_commonMenu.m_levels.transform.Find(groupName + "View/ScrollView/Table");
		}

		/// <summary>
		/// Group 1, level 0 with the flag set builds ten sections laid end to end towards negative
		/// z. The first sits at 0 and each next one is set back by the length of the alley before
		/// it, so the second sits at minus the length of alley_normal.
		/// </summary>
		[Fact]
		public void ALevelIsBuiltFromItsTableSectionBySection()
		{
			Game.Boot();
			AlleySectionGroup group = Generator.CreateSectionGroup(1, 0, null, true);
			AlleySection[] sections = group.GetComponentsInChildren<AlleySection>();

			Assert.Equal(10, sections.Length);
			Assert.Equal("ASection1_alley_normal", sections[0].name);
			float z = 0;
			for (int i = 0; i < sections.Length; i++)
			{
				Assert.Equal("ASection" + (i + 1) + "_" + sections[i].m_alley.name, sections[i].name);
				Assert.Equal(z, sections[i].transform.position.z, 3);
				z -= Length(sections[i].m_alley.name);
				// Once a section is built, its alley no longer has the marker children for pins
				// and obstacles.
				foreach (string markers in new[] { "PinLocations", "StaticObstacleLocations", "DynamicObstacleLocations" })
					Assert.Null(sections[i].m_alley.transform.Find(markers));
			}
			Assert.Equal("Pin_5_5", sections[1].m_pinSet.name);
			Assert.False(sections[0].GetComponent<BoxCollider>().enabled);
			Assert.Same(sections[0].m_alley.transform, group.startAlley);

			// One frame is run before checking the pins; after it only the first section's pin set
			// is active.
			Engine.Frame(Game.FrameTime);
			Assert.True(sections[0].m_pinSet.gameObject.activeSelf);
			Assert.All(sections.Skip(1), s => Assert.False(s.m_pinSet.gameObject.activeSelf));

			Assert.Equal(3, LevelManager.Instance.getNumberGroups());
			Assert.Equal(20, LevelManager.Instance.getNumberLevels(3));
			Assert.Equal("Harder", LevelManager.Instance.getGroupName(2, 20));
			Assert.Equal(3, LevelManager.Instance.getGroupNumFromString("Challenging"));
			// PrintObjectNames prints the pin sets under a Pin Sets heading and, for each alley,
			// its pin sets indented by a tab.
			Generator.PrintObjectNames();
			Assert.True(Logged("Pin Sets\nPin_2_3_5\nPin_3_3_4"));
			Assert.True(Logged("alley_with_hole\n\tPin_2_3_5"));
		}

		[Fact]
		public void MissingPrefabsAndMarkersFallBackAndGenerateAllKeepsOneRoot()
		{
			Game.Boot();
			// Renaming alley_normal and deleting the Pin_5_5 marker of alley_narrow make the same
			// level fall back. Its first section takes alley_narrow and its second takes Pin_10,
			// placed at that marker's local position.
			Generator.m_alleys.Find("alley_normal").gameObject.name = "alley_renamed";
			Transform narrow = Generator.m_alleys.Find("alley_narrow");
			UnityEngine.Object.DestroyImmediate(narrow.Find("PinLocations/Pin_5_5").gameObject);
			Vector3 pin10Marker = narrow.Find("PinLocations/Pin_10").localPosition;

			AlleySection[] sections = Generator.CreateSectionGroup(1, 0, null, false).GetComponentsInChildren<AlleySection>();
			Assert.Equal("alley_narrow", sections[0].m_alley.name);
			Assert.Equal("Pin_10", sections[1].m_pinSet.name);
			Assert.Equal(pin10Marker, sections[1].m_pinSet.transform.localPosition);

			// Level 42 of group 1 still builds, under a name starting with 10_AGroup.
			Assert.StartsWith("10_AGroup", Generator.CreateSectionGroup(1, 42, null, false).name);

			// With these arguments one root holds 50 groups, and only the three named from
			// 2_AGroup stay active.
			GameObject first = Generator.GenerateAllAlleyGroup(true, 2);
			Assert.Equal(50, first.transform.childCount);
			Transform[] active = first.transform.Cast<Transform>().Where(t => t.gameObject.activeSelf).ToArray();
			Assert.Equal(3, active.Length);
			Assert.All(active, t => Assert.StartsWith("2_AGroup", t.name));

			// The second call destroys the first root, so a single object with the all-levels tag
			// is left.
			GameObject second = Generator.GenerateAllAlleyGroup(true, 2);
			Assert.False(first);
			Assert.True(second);
			Assert.Single(UnityEngine.Object.FindObjectsOfType(typeof(GameObject)).Cast<GameObject>(), go => go.CompareTag(App.Constants.AllLevelsTag));
		}

		[Fact]
		public void LevelListsShowEachLevelWithItsMedalAndRefreshOnANewScore()
		{
			// Bests for group 2 levels 1 to 6 are stored under Highest_group_level keys before the
			// beach opens. The pairs 85/84 and 50/49 fall on either side of medal boundaries.
			int[] bests = { 85, 84, 70, 50, 49, 0 };
			for (int i = 0; i < bests.Length; i++)
				PlayerPrefs.SetInt("Highest_2_" + (i + 1), bests[i]);
			InGameMenu menu = OpenBeach();

			Transform harder = Table(menu, AlleyGroupGenerator.difficulty_group_2);
			Assert.Equal(20, harder.childCount);
			string[] medals = { "Gold", "Silver", "Silver", "Bronze", "BlueBadge", "BlueBadge" };
			for (int i = 0; i < medals.Length; i++)
			{
				OneLevelScript item = harder.Find("Level_" + (i + 1)).GetComponent<OneLevelScript>();
				Assert.Equal(bests[i].ToString(), item.transform.Find("Label_scores").GetComponent<UILabel>().text);
				foreach (GameObject medal in new[] { item.gold, item.silver, item.bronze, item.blue_badge })
					Assert.Equal(medal.name == medals[i], medal.activeSelf);
			}

			// With the Harder group shown, a new best of 91 for group 2 level 3 updates that label
			// at once, while level 4 and group 1's level 3 keep their values.
			menu.m_commonMenu.OnLevelOpen();
			DifficultyGroupSelection groups = menu.m_commonMenu.m_levels.GetComponent<DifficultyGroupSelection>();
			groups.m_harder.value = true;
			groups.OnHarderButton();
			PlayerProfile.Instance.updateScore(2, 3, 91);

			Assert.Equal("91", harder.Find("Level_3/Label_scores").GetComponent<UILabel>().text);
			Assert.Equal("50", harder.Find("Level_4/Label_scores").GetComponent<UILabel>().text);
			Assert.Equal("0", Table(menu, AlleyGroupGenerator.difficulty_group_1).Find("Level_3/Label_scores").GetComponent<UILabel>().text);

			// The hand-built grid stays inactive until AddLevelToGrid has its template and group,
			// and once switched on it holds 20 items.
			GameObject scroll = new GameObject("ScrollView", typeof(UIScrollView));
			GameObject grid = new GameObject("Grid", typeof(UIGrid));
			grid.SetActive(false);
			grid.transform.SetParent(scroll.transform);
			AddLevelToGrid list = grid.AddComponent<AddLevelToGrid>();
			list.m_oneLevel = menu.m_commonMenu.m_levels.transform.Find("OneLevel").gameObject;
			list.m_groupName = AlleyGroupGenerator.difficulty_group_3;
			grid.SetActive(true);
			Assert.Equal(20, grid.transform.childCount);
			OneLevelScript last = grid.transform.GetChild(19).GetComponent<OneLevelScript>();
			Assert.Equal("Level_20", last.name);
			Assert.Equal("20", last.transform.Find("Label_level_name").GetComponent<UILabel>().text);
			Assert.True(last.challengingGroupImage.activeSelf && !last.easyGroupImage.activeSelf);
			// Items are spaced 200 apart along x, so the twentieth sits at 19 * 200 = 3800.
			Assert.Equal(new Vector3(19 * 200, 0, 0), last.transform.localPosition);
		}

		/// <summary>
		/// Choosing level 3 of group 2 replaces the running level and updates the top bar. It is
		/// recorded as last played and survives both a restart and a reopened location.
		/// </summary>
		[Fact]
		public void ChoosingALevelSetsUpTheGameAndIsRememberedAfterARestart()
		{
			InGameMenu menu = OpenBeach();
			AlleySectionGroup old = Game.Find<AlleySectionGroup>();
			MyGameServicesScript.Instance.ShowLeaderboardUI();
			// A score of 64 reported under the name Harder Level 3 before the choice ends up as
			// the stored best for group 2 level 3.
			MyGameServicesScript.Instance.ReportScore("Harder Level 3", 64);
			menu.m_commonMenu.OnLevelOpen();

			Table(menu, AlleyGroupGenerator.difficulty_group_2).Find("Level_3").GetComponent<LevelSelection>().OnClick();

			AlleySectionGroup level = Game.Find<AlleySectionGroup>();
			Assert.False(old);
			Assert.StartsWith("3_AGroup", level.name);
			Assert.Equal("3", menu.topBarScript.levelNum.text);
			Assert.Equal(new[] { false, true, false }, menu.topBarScript.groups.Select(g => g.activeSelf).ToArray());
			Assert.Equal(2, PlayerProfile.Instance.getLastGroupPlayed());
			Assert.Equal(3, PlayerProfile.Instance.getLastLevelPlayed());
			Assert.Equal(64, PlayerProfile.Instance.getHighestScore(2, 3));
			Assert.True(menu.m_commonMenu.m_help.activeSelf);
			Transform ball = Game.Find<BowlingPlayer>().m_ball;
			Assert.NotEqual(Scenes.BallStart, ball.localPosition);
			// The ball is away from its start right after the choice and is back at
			// Scenes.BallStart after 1.1 seconds of frames.
			Engine.Run(1.1f, Game.FrameTime);
			Assert.Equal(Scenes.BallStart, ball.localPosition);

			// A best of 77 outlives the restart, and a later, lower score of 10 does not replace
			// it.
			PlayerProfile.Instance.updateScore(1, 10, 77);
			Restart();
			Assert.Equal(77, PlayerProfile.Instance.getHighestScore(1, 10));
			Assert.Equal(2, PlayerProfile.Instance.getLastGroupPlayed());
			Assert.Equal(3, PlayerProfile.Instance.getLastLevelPlayed());
			PlayerProfile.Instance.updateScore(1, 10, 10);
			Assert.Equal(77, PlayerProfile.Instance.getHighestScore(1, 10));

			// Reopening the beach rebuilds level 3, and the level menu opens on the second group's
			// view.
			Game.OpenLocation(LocationItemSelection.Constants.BeachLocation);
			menu = Game.Find<InGameMenu>();
			Assert.StartsWith("3_AGroup", Game.Find<AlleySectionGroup>().name);
			Assert.Equal("3", menu.topBarScript.levelNum.text);
			menu.m_commonMenu.OnLevelOpen();
			Engine.Frame(Game.FrameTime);
			DifficultyGroupSelection groups = menu.m_commonMenu.m_levels.GetComponent<DifficultyGroupSelection>();
			Assert.True(groups.m_view2.activeSelf && !groups.m_view1.activeSelf && !groups.m_view3.activeSelf);
		}

		/// <summary>
		/// The loader reads the level number from its label, here 3, and builds that level's group,
		/// whose first section uses alley_arrow_shape.
		/// </summary>
		[Fact]
		public void TheLevelLoaderBuildsTheTypedLevelAndPinsTakeTheirColour()
		{
			OpenBeach();
			GameLevelsScript loader = new GameObject("Loader", typeof(GameLevelsScript)).GetComponent<GameLevelsScript>();
			loader.bowlingScript = Game.Find<BowlingPlayer>();
			loader.label = new GameObject("Label", typeof(UILabel)).GetComponent<UILabel>();
			loader.label.text = "3";
			Engine.Frame(Game.FrameTime);

			loader.setGameLevel();
			AlleySectionGroup built = UnityEngine.Object.FindObjectsOfType(typeof(AlleySectionGroup)).Cast<AlleySectionGroup>()
				.Single(g => g.name.StartsWith("3_AGroup"));
			Assert.Equal("ASection1_alley_arrow_shape", built.GetComponentsInChildren<AlleySection>()[0].name);

			Renderer pin = Game.Find<PinSet>().transform.Find("pin_1").GetComponent<Renderer>();
			// A material name replaces the pin's first material and keeps its second, pin_2. An
			// index of 99 leaves mats[0] in the first slot.
			PinManager.Instance.setPinOpt(pin.transform, "marble_with_colar");
			Assert.Equal("marble_with_colar", pin.sharedMaterials[0].name);
			Assert.Equal("pin_2", pin.sharedMaterials[1].name);
			PinManager.Instance.setPinOpt(pin.transform, 99);
			Assert.Same(PinManager.Instance.mats[0], pin.sharedMaterials[0]);
		}
	}
}
