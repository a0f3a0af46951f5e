/*
 * Builds the menu hierarchy in code and fills each script's fields with the objects it refers to.
 * InGame creates the tagged HUD root, its top bar, pin-count and strike banners, game-over popup
 * and result panel, and last nests the common menu from Common with inGame true. Common fills
 * CommonMenu's panel and button fields, but builds the level lists and ball-style rows only in
 * game; otherwise those stay empty placeholders. Every object is made through Build, so it is
 * active unless made with Build.Inactive, and children under an inactive panel stay hidden with
 * it.
 */
using UnityEngine;

namespace Lorvanor.Bowling.Host
{
	/// <summary>
	/// The menus as blank placeholder objects: CommonMenu with the panels and buttons it sets,
	/// and the in-game HUD under InGameMenu.
	/// </summary>
	public static class Menus
	{
		/// <summary>
		/// The common menu; in game it also holds the level lists and the ball-style rows.
		/// </summary>
		public static CommonMenu Common(Transform parent, bool inGame)
		{
			GameObject go = Build.Object("CommonMenu", parent, typeof(CommonMenu));
			// The tag comes from App.Constants, so a search by that tag finds this menu; InGame
			// tags its root the same way.
			go.tag = App.Constants.CommonMenuTag;
			CommonMenu menu = go.GetComponent<CommonMenu>();
			Transform t = go.transform;

			menu.m_store = Store(t);
			// Outside the game m_levels is an empty inactive object, so the field is set but holds
			// no group lists.
			menu.m_levels = inGame ? Levels(t) : Build.Inactive("Levels", t);

			menu.m_settings = Build.Inactive("Settings", t, typeof(SettingScript));
			SettingScript settings = menu.m_settings.GetComponent<SettingScript>();
			// These toggles are active children of the inactive Settings panel, so they are live
			// in the hierarchy only once the panel is switched on.
			settings.m_musicButton = Build.Object("Music", menu.m_settings.transform, typeof(UIToggle)).GetComponent<UIToggle>();
			settings.m_soundFXButton = Build.Object("SoundFX", menu.m_settings.transform, typeof(UIToggle)).GetComponent<UIToggle>();

			menu.m_help = Build.Inactive("Help", t);
			menu.m_highScore = Build.Inactive("HighScore", t, typeof(HighScoreScript));
			menu.m_ballSelection = Build.Inactive("BallSelection", t);
			// In game the view holds a row per ball style, otherwise it is an empty View child;
			// either way it sits under the inactive BallSelection panel.
			menu.m_ballSelectionViewUI = inGame ? BallRows(menu.m_ballSelection.transform) : Build.Object("View", menu.m_ballSelection.transform);
			menu.m_about = Build.Inactive("About", t);
			menu.m_otherGames = Build.Inactive("OtherGames", t);

			menu.m_watchVideo = Build.Inactive("WatchVideo", t, typeof(WatchVideo));
			WatchVideo video = menu.m_watchVideo.GetComponent<WatchVideo>();
			// The video panel keeps a reference back to the menu that owns it.
			video.m_commonMenu = menu;
			video.m_numBall = Build.Label("NumBall", video.transform);

			menu.m_networkError = Build.Inactive("NetworkError", t);

			// The buttons are bare objects with no components, handed to the menu as GameObjects
			// only.
			menu.m_IAPButton = Build.Object("IAPButton", t);
			menu.m_shareButton = Build.Object("ShareButton", t);
			menu.m_levelsButton = Build.Object("LevelsButton", t);
			menu.m_helpButton = Build.Object("HelpButton", t);
			menu.m_settingsButton = Build.Object("SettingsButton", t);
			menu.m_highScoreButton = Build.Object("HighScoreButton", t);
			menu.m_ballSelectionButton = Build.Object("BallSelectionButton", t);
			menu.m_aboutButton = Build.Object("AboutButton", t);
			menu.m_otherGamesButton = Build.Object("OtherGamesButton", t);
			return menu;
		}

		/// <summary>The store panel slides in and out; each product entry shows its price.</summary>
		static GameObject Store(Transform parent)
		{
			GameObject go = Build.Object("Store", parent, typeof(StoreScript), typeof(TweenShowHideScript));
			StoreScript store = go.GetComponent<StoreScript>();
			store.m_itemList = Build.Object("Items", go.transform, typeof(UITable)).GetComponent<UITable>();
			Transform items = store.m_itemList.transform;
			store.m_itemBuyAllBallStyle = Product("BuyBallStyles", items);
			store.m_itemBuySpaceLocation = Product("BuySpaceLocation", items);
			store.m_itemBuyForestLocation = Product("BuyForestLocation", items);
			store.m_itemBuyRemoveAds = Product("BuyRemoveAds", items);
			// These two entries sit in the table without any StoreScript field pointing at them.
			Build.Object("FreeBall", items);
			Build.Object("InviteFriend", items);
			store.m_restorePurchase = Build.Object("RestorePurchase", items);
			return go;
		}

		static GameObject Product(string name, Transform parent)
		{
			GameObject go = Build.Object(name, parent, typeof(PriceScript));
			// Each product's PriceScript gets a child label named Price as its label.
			go.GetComponent<PriceScript>().label = Build.Label("Price", go.transform);
			return go;
		}

		/// <summary>The level panel: a table list per group, and the group buttons.</summary>
		static GameObject Levels(Transform parent)
		{
			GameObject go = Build.Object("Levels", parent, typeof(DifficultyGroupSelection));
			DifficultyGroupSelection groups = go.GetComponent<DifficultyGroupSelection>();
			groups.m_easy = Build.Object("EasyButton", go.transform, typeof(UIToggle)).GetComponent<UIToggle>();
			groups.m_harder = Build.Object("HarderButton", go.transform, typeof(UIToggle)).GetComponent<UIToggle>();
			groups.m_hardest = Build.Object("HardestButton", go.transform, typeof(UIToggle)).GetComponent<UIToggle>();
			// One item serves all three lists: it is built once under the Levels panel and passed
			// to each list as m_oneLevel.
			GameObject item = LevelItem(go.transform);
			// Lists follow the group constants in order 1, 2, 3 into m_view1 to m_view3.
			groups.m_view1 = LevelList(AlleyGroupGenerator.difficulty_group_1, go.transform, item);
			groups.m_view2 = LevelList(AlleyGroupGenerator.difficulty_group_2, go.transform, item);
			groups.m_view3 = LevelList(AlleyGroupGenerator.difficulty_group_3, go.transform, item);
			return go;
		}

		static GameObject LevelList(string groupName, Transform parent, GameObject item)
		{
			// Each list is view, then ScrollView, then Table; a group named G gives a view named
			// GView, and the table's AddLevelToTable holds the shared item and the group name.
			GameObject view = Build.Object(groupName + "View", parent);
			GameObject scroll = Build.Object("ScrollView", view.transform, typeof(UIScrollView));
			GameObject table = Build.Object("Table", scroll.transform, typeof(UITable), typeof(AddLevelToTable));
			AddLevelToTable list = table.GetComponent<AddLevelToTable>();
			list.m_oneLevel = item;
			list.m_groupName = groupName;
			return view;
		}

		/// <summary>The level item prefab: number, scores, group images, medals, and its button.</summary>
		public static GameObject LevelItem(Transform parent)
		{
			GameObject go = Build.Object("OneLevel", parent, typeof(OneLevelScript), typeof(LevelSelection));
			OneLevelScript level = go.GetComponent<OneLevelScript>();
			// These two labels are assigned to no field of OneLevelScript.
			Build.Label("Label_level_name", go.transform);
			Build.Label("Label_scores", go.transform);
			level.easyGroupImage = Build.Object("EasyImage", go.transform);
			level.harderGroupImage = Build.Object("HarderImage", go.transform);
			level.challengingGroupImage = Build.Object("ChallengingImage", go.transform);
			level.bronze = Build.Object("Bronze", go.transform);
			level.silver = Build.Object("Silver", go.transform);
			level.gold = Build.Object("Gold", go.transform);
			level.blue_badge = Build.Object("BlueBadge", go.transform);
			// The tick mark starts inactive, and LevelSelection receives its Transform, not the
			// GameObject.
			go.GetComponent<LevelSelection>().tickMark = Build.Inactive("TickMark", go.transform).transform;
			Build.Object("Drag", go.transform, typeof(UIDragScrollView));
			// The item is marked as a prefab only after all its children are attached.
			Engine.MarkPrefab(go);
			return go;
		}

		/// <summary>A row per ball style, in BallManager order.</summary>
		static GameObject BallRows(Transform parent)
		{
			GameObject view = Build.Object("View", parent, typeof(SetupBallSelection));
			// Rows follow the order of App.Constants.BallStyles and are named after each style; an
			// empty list leaves View without rows.
			foreach (string style in App.Constants.BallStyles)
			{
				BallSelection row = Build.Object(style, view.transform, typeof(BallSelection)).GetComponent<BallSelection>();
				// The Ball child carries a Renderer and a MeshFilter; the row keeps only its
				// Transform.
				row.ball = Build.Object("Ball", row.transform, typeof(Renderer), typeof(MeshFilter)).transform;
				row.m_tickMark = Build.Inactive("TickMark", row.transform);
				row.m_lock = Build.Object("Lock", row.transform);
				row.m_ballNameUI = Build.Label("Name", row.transform);
				row.m_availableNumber = Build.Label("Available", row.transform);
			}
			return view;
		}

		/// <summary>The in-game HUD: top bar, banners, game-over popup, result panel and common menu.</summary>
		public static InGameMenu InGame()
		{
			// With a null parent the HUD root sits at the scene root.
			GameObject go = Build.Object("InGameMenu", null, typeof(InGameMenu));
			go.tag = App.Constants.InGameMenuTag;
			InGameMenu menu = go.GetComponent<InGameMenu>();
			Transform t = go.transform;
			menu.homeButton = Build.Object("HomeButton", t);

			menu.topBar = Build.Object("TopBar", t, typeof(TopBarScript));
			menu.topBarScript = menu.topBar.GetComponent<TopBarScript>();
			menu.topBarScript.levelNum = Build.Label("LevelNum", menu.topBar.transform);
			menu.topBarScript.pinCount = Build.Label("PinCount", menu.topBar.transform);
			// Index 0 is group 1 and index 2 is group 3, each object named by its group constant.
			menu.topBarScript.groups = new[]
			{
				Build.Object(AlleyGroupGenerator.difficulty_group_1, menu.topBar.transform),
				Build.Object(AlleyGroupGenerator.difficulty_group_2, menu.topBar.transform),
				Build.Object(AlleyGroupGenerator.difficulty_group_3, menu.topBar.transform)
			};

			menu.pinCountScript = Build.Object("PinCountBanner", t, typeof(PinCountScript)).GetComponent<PinCountScript>();
			menu.pinCountScript.countGroup = Build.Object("CountGroup", menu.pinCountScript.transform);
			// The count group starts at zero scale, matching scaleDownSize, while scaleToSize is
			// one, so the banner is hidden by size rather than by deactivation.
			menu.pinCountScript.countGroup.transform.localScale = Vector3.zero;
			Build.Label("Count", menu.pinCountScript.countGroup.transform);
			menu.pinCountScript.scaleToSize = Vector3.one;
			menu.pinCountScript.scaleDownSize = Vector3.zero;

			menu.strikeScript = Build.Object("StrikeBanner", t, typeof(StrikeSpareScript)).GetComponent<StrikeSpareScript>();
			menu.strikeScript.graphic = Build.Object("Graphic", menu.strikeScript.transform);
			// Same as the count group: the strike graphic starts at zero scale, and its effect
			// below starts inactive.
			menu.strikeScript.graphic.transform.localScale = Vector3.zero;
			menu.strikeScript.effect = Build.Inactive("Effect", menu.strikeScript.transform);
			menu.strikeScript.scaleToSize = Vector3.one;
			menu.strikeScript.scaleDownSize = Vector3.zero;

			menu.gameOverScript = Build.Inactive("GameOver", t, typeof(GameOverScript)).GetComponent<GameOverScript>();
			// The popup starts inactive and keeps a back reference to the HUD.
			menu.gameOverScript.inGameMenu = menu;
			menu.gameOverScript.pinFallenText = Build.Label("PinFallen", menu.gameOverScript.transform);
			menu.gameOverScript.ballTimer = Build.Object("BallTimer", menu.gameOverScript.transform);

			menu.resultLongPath = Build.Object("Result", t, typeof(ResultLongPathScript), typeof(TweenShowHideScript));
			ResultLongPathScript result = menu.resultLongPath.GetComponent<ResultLongPathScript>();
			Transform r = menu.resultLongPath.transform;
			result.titleText = Build.Label("Title", r);
			result.strikeText = Build.Label("Strikes", r);
			result.yourScoreText = Build.Label("YourScore", r);
			result.totalPinText = Build.Label("TotalPins", r);
			result.yourHighestScoreText = Build.Label("YourHighestScore", r);
			result.topPlayerScoreText = Build.Label("TopPlayerScore", r);
			result.loadingLabel = Build.Inactive("Loading", r);

			// Built last, under the HUD, with inGame true so the level lists and ball rows are
			// made.
			menu.m_commonMenu = Common(t, true);
			return menu;
		}
	}
}
