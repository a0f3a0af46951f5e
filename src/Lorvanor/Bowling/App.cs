/*
 * Holds the game-wide constants for the bowling code: ball style names, tag and child-object
 * names, alley connection names, difficulty group numbers, scene names, medal thresholds and store
 * page strings. Every value is a static member of the nested Constants class, so other classes
 * read it as App.Constants.Name without creating an instance. LevelManager starts on GroupEasy,
 * and OneLevelScript checks group numbers and scores against these values.
 */
namespace Lorvanor.Bowling
{
    public class App
    {
        public class Constants
        {
            /// <summary>
            /// Fourteen style names: eleven ball_maya entries followed by three football entries.
            /// </summary>
            public static string[] BallStyles = { "ball_maya_1_unit_bee_hive",

            "ball_maya_1_unit_cake", "ball_maya_1_unit_coffee", "ball_maya_1_unit_diamond",
            "ball_maya_1_unit_dot_gold", "ball_maya_1_unit_green_diamond", "ball_maya_1_unit_moon_light",
            "ball_maya_1_unit_pink_diamond", "ball_maya_1_unit_rabit",
            "ball_maya_1_unit_yellow_reflected", "ball_maya_1_unit_yellow_wave",

              "football_1_unit_basketball_b", "football_1_unit_moon_light",
              "football_1_unit_tennis_ball_a"
            };

            /// <summary>
            /// Tags are compared as exact strings, so each value must match a tag defined in the
            /// Unity project character for character.
            /// </summary>
            public const string BowlingBallTag = "BowlingBall";
            public const string AlleySessionTag = "AlleySection";
            public const string AlleySessionGroupTag = "AlleySessionGroup";
            public const string AlleyTag = "Alley";
            public const string AlleyBaseTag = "AlleyBase";
            public const string BowlingPinTag = "BowlingPin";
            public const string BowlingPlayerTag = "BowlingPlayer";
            public const string InGameMenuTag = "InGameMenu";
            public const string CommonMenuTag = "CommonMenu";
            
            public const string AllLevelsTag = "AllLevels";
            public const string AlleyGroupGeneratorTag = "AlleyGroupGenerator";
            public const string StartBaseTag = "StartBase";

            /// <summary>
            /// These are names of child objects looked up inside an alley, not tags.
            /// </summary>
            public const string PinLocationsInAlley = "PinLocations";
            public const string StaticObstacleLocationsInAlley = "StaticObstacleLocations";
            public const string DynamicObstacleLocationsInAlley = "DynamicObstacleLocations";
            public const string StaticObstaclesName = "StaticObstacles";
            public const string DynamicObstaclesName = "DynamicObstacles";
            public const string DefaultStaticObstacleName = "StaticObstacle";
            public const string DefaultDynamicObstacleName = "DynamicObstacle";

            /// <summary>
            /// Names of the points where one alley section joins the previous section and the next
            /// one.
            /// </summary>
            public const string AlleyStartConnection = "start_connection";
            public const string AlleyEndConnection = "end_connection";

            /// <summary>
            /// Upper limits on the number of sections and on the number of ball styles.
            /// </summary>
            public const int MaxSections = 10;
            public const int MaxBallStyles = 50;
            
            public const int GUIFixedHeight = 1200;

            /// <summary>
            /// Group numbers start at 1, and MaxDifficultyGroup equals GroupChallenging.
            /// OneLevelScript shows one image for each of these values and no image for any other
            /// value.
            /// </summary>
            public const int GroupEasy = 1;
            public const int GroupHard = 2;
            public const int GroupChallenging = 3;
            public const int MaxDifficultyGroup = 3;

            /// <summary>
            /// Booleans written as strings, for settings that are stored as text.
            /// </summary>
            public const string True = "true";
            public const string False = "false";

            /// <summary>
            /// Scene names for loading scenes by name. MainMenuScript passes the same three scene
            /// strings as literals.
            /// </summary>
            public const string MainMenuScene = "MainMenu";
            public const string SpaceScene = "Space_zero_y";
            public const string IslandScene = "Island_zero_y";
            public const string MysticForestScene = "Mystic_terrain_zero_y";
            public const int DefaultFreeBallStyle = 0;

            /// <summary>
            /// Gold at 85 or more, silver at 70 to 84 and bronze at 50 to 69; OneLevelScript shows
            /// the blue badge below 50.
            /// </summary>
            public const int GoldMedalScore = 85;
            public const int SilverMedalScore = 70;
            public const int BronzeMedalScore = 50;


            public const string GooglePlayAppURL
                = "http://play.google.com/store/apps/details?id=YOUR_PACKAGE_NAME";

            public const string AppleAppURL
                = "itms-apps://itunes.apple.com/app/idYOUR_APP_ID?mt=8";

            public const string AmazonAppURL
                = "MYTODO";
        }
    }
}
