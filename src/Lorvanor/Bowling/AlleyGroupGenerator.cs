/*
 * Builds the game's bowling levels as Unity scene objects from three hard-coded tables of section
 * definitions, one table per difficulty. InitFromEditor first caches the alley, pin-set and
 * obstacle templates found under four inspector-assigned parent transforms, and every lookup reads
 * those caches. CreateOneSectionGroupDef turns one table entry into a level object holding a row
 * of sections. Each section gets an alley with a material, a pin set, and optional static and
 * dynamic obstacles placed at named anchor children of the alley template, and each new section
 * starts where the previous alley ended along negative z. GenerateAllAlleyGroup rebuilds every
 * level of all three tables under a fresh root tagged "AllLevels", while CreateSectionGroup builds
 * one level on demand. PrintObjectNames logs the cached template names and anchor names as padded
 * columns.
 */
using UnityEngine;
using System.Text;

namespace Lorvanor.Bowling {
    /// <summary>
    /// Scene component whose public fields are its inspector configuration. The private template
    /// arrays stay null until InitFromEditor runs, so Start or one of the build methods must call
    /// it before any lookup or PrintObjectNames runs.
    /// </summary>
    public class AlleyGroupGenerator : MonoBehaviour {

        /// <summary>
        /// Naming prefixes for generated objects, plus the pin set that createPinSet falls back to
        /// when an alley has no anchor for the requested pin set.
        /// </summary>
        public class Constants { 
            /// <summary>
            /// Level objects are named "&lt;level number&gt;_AGroup_&lt;descriptive name&gt;". For
            /// example, the table entry at index 2 becomes "3_AGroup_" followed by that entry's
            /// name.
            /// </summary>
            public const string AlleyGroupPrefix = "AGroup";
            /// <summary>
            /// Section objects are named "ASection&lt;1-based position&gt;_&lt;alley name&gt;". For
            /// example, the fourth section, at index 3, using alley_narrow becomes
            /// "ASection4_alley_narrow".
            /// </summary>
            public const string AlleySectionPrefix = "ASection";
            /// <summary>
            /// Has the same value as Pin_10___, which getPinSetPrefab uses as its own fallback.
            /// This means both fallbacks lead to the same template.
            /// </summary>
            public const string DefaultPinSet = "Pin_10";
            public const string DefaultAlley = "alley_narrow";
        }
        /// <summary>
        /// Used only as the name of the new root object that recreateTopLevelObject creates. Later
        /// calls find that root by its "AllLevels" tag, not by this name.
        /// </summary>
        public string m_parentObjectName;    
        /// <summary>
        /// Cloned once per level. The clone must carry an AlleySectionGroup component, because
        /// CreateOneSectionGroupDef returns that component and extraSetupForAlleySectionGroup
        /// writes startAlley on it.
        /// </summary>
        public Transform m_alleySectionGroupPrefab;
        /// <summary>
        /// Cloned once per section. The clone must carry an AlleySection component and already
        /// contain a placeholder Alley child and PinSet child, which are destroyed and replaced. It
        /// also needs a BoxCollider somewhere inside and children named "StaticObstacles" and
        /// "DynamicObstacles" for obstacles to be placed.
        /// </summary>
        public Transform m_alleySectionPrefab;
        /// <summary>
        /// Parent of the alley templates. An alley template is matched by GameObject name and may
        /// hold "start_connection", "end_connection", "PinLocations", "StaticObstacleLocations" and
        /// "DynamicObstacleLocations" children, which the builder reads for length and placement.
        /// </summary>
        public Transform m_alleys;
        /// <summary>
        /// Parent of the pin set templates. Each child carrying a PinSet component is matched by
        /// its GameObject name against the pinSet_name values in the tables.
        /// </summary>
        public Transform m_pinSets;
        /// <summary>
        /// Parent of the static obstacle templates. Each carries an ObstaclesGroup component and is
        /// matched by GameObject name against staticObstacle_name.
        /// </summary>
        public Transform m_staticObstacles;
        /// <summary>
        /// Parent of the dynamic obstacle templates. They are matched the same way as the static
        /// ones, against dynamicObstacle_name.
        /// </summary>
        public Transform m_dynamicObstacles;
        /// <summary>
        /// Pool of alley materials. With m_randomAlleyColor on, one is drawn at random for each
        /// section. Otherwise one is chosen by comparing Material.name with the section's
        /// alleyMat_name.
        /// </summary>
        public Material[] m_alleyMats;
        /// <summary>
        /// Fallback section length used by getAlleyLength when an alley template lacks either
        /// connection anchor. It spaces the next section by this amount instead of by a measured
        /// length.
        /// </summary>
        public float m_alleyInterval;
        /// <summary>
        /// Root object created by recreateTopLevelObject. It is replaced on every full
        /// regeneration.
        /// </summary>
        private GameObject m_parentObject;    
        /// <summary>
        /// Cache of enabled Alley components under m_alleys, refilled by each InitFromEditor call.
        /// getAlleyPrefab and PrintObjectNames read it.
        /// </summary>
        private Alley[] m_alleyPrefabs;
        /// <summary>
        /// Cache of enabled PinSet components under m_pinSets, refilled by InitFromEditor and
        /// searched by getPinSetPrefab.
        /// </summary>
        private PinSet[] m_pinSetPrefabs;
        /// <summary>
        /// Cache of static obstacle templates under m_staticObstacles, searched by
        /// getSObstaclePrefab.
        /// </summary>
        private ObstaclesGroup[] m_SObstaclePrefabs;
        /// <summary>
        /// Cache of dynamic obstacle templates under m_dynamicObstacles, searched by
        /// getDObstaclePrefab.
        /// </summary>
        private ObstaclesGroup[] m_DObstaclePrefabs;

        //== Difficulty group names
        public const string difficulty_group_1 = "Easy";
        /// <summary>
        /// Difficulty labels are stored in each SectionGroupDef.groupName. getGroupNumFromString
        /// maps them back to App.Constants group numbers by exact, case-sensitive string
        /// comparison.
        /// </summary>
        public const string difficulty_group_2 = "Harder";
        public const string difficulty_group_3 = "Challenging";

        // -- ALLEY block names
        public const string alley_normal_____________________ = "alley_normal";
        /// <summary>
        /// Alley names must equal the GameObject names of templates under m_alleys exactly. An
        /// unmatched name makes getAlleyPrefab log a warning and use alley_narrow. The trailing
        /// underscores pad only the identifiers, keeping the table columns aligned; the string
        /// values have none.
        /// </summary>
        public const string alley_narrow_____________________ = "alley_narrow";
        public const string alley_arrow_shape________________ = "alley_arrow_shape";
        public const string alley_curve_base_in_middle_______ = "alley_curve_base_in_middle";
        public const string alley_gap_panel__________________ = "alley_gap_panel";
        public const string alley_jump_zig_zag_______________ = "alley_jump_zig_zag";
        public const string alley_narrow_s_path______________ = "alley_narrow_s_path";
        public const string alley_s_path_with_base___________ = "alley_s_path_with_base";
        public const string alley_s_path_with_base_reversed__ = "alley_s_path_with_base_reversed";
        public const string alley_with_hole__________________ = "alley_with_hole";

        // -- DYNAMIC OBSTACLE
        public const string DynamicObstacle_________________________________ = "DynamicObstacle";
        /// <summary>
        /// Each dynamic obstacle name must match a template under m_dynamicObstacles. Ideally it
        /// also matches an anchor child of the alley template's "DynamicObstacleLocations"; without
        /// one, createObstacle uses that group's first anchor. The plain "DynamicObstacle" value
        /// marks a section with no dynamic obstacle. When no template has that name, the lookup
        /// returns null without a warning and nothing is placed.
        /// </summary>
        public const string DO_1_moving_column______________________________ = "DO_1_moving_column";
        public const string DO_1_column_up_down_____________________________ = "DO_1_column_up_down";
        public const string DO_1_rotating_hammer____________________________ = "DO_1_rotating_hammer";
        public const string DO_1_up_down_sphere_____________________________ = "DO_1_up_down_sphere";
        public const string DO_2_rotating_hammer____________________________ = "DO_2_rotating_hammer";
        public const string DO_3_column_up_down_____________________________ = "DO_3_column_up_down";
        public const string DO_3_rotating_hammer____________________________ = "DO_3_rotating_hammer";
        public const string DO_3_up_down_sphere_____________________________ = "DO_3_up_down_sphere";
        public const string DO_4_column_up_down_____________________________ = "DO_4_column_up_down";
        public const string DO_4_up_down_sphere_____________________________ = "DO_4_up_down_sphere";
        public const string DO_1_moving_ramp________________________________ = "DO_1_moving_ramp";
        public const string DO_2_moving_column______________________________ = "DO_2_moving_column";
        public const string DO_1_moving_sphere______________________________ = "DO_1_moving_sphere";
        public const string DO_2_moving_sphere______________________________ = "DO_2_moving_sphere";
        public const string DO_2_moving_ramp________________________________ = "DO_2_moving_ramp";
        public const string DO_2_moving_cone________________________________ = "DO_2_moving_cone";
        public const string DO_2_moving_cone_1_moving_sphere________________ = "DO_2_moving_cone_1_moving_sphere";
        public const string DO_2_moving_ramp_1_moving_column________________ = "DO_2_moving_ramp_1_moving_column";
        public const string DO_2_moving_sphere_1_moving_cone________________ = "DO_2_moving_sphere_1_moving_cone";
        public const string DO_2_moving_column_1_moving_sphere______________ = "DO_2_moving_column_1_moving_sphere";
        public const string DO_1_moving_column_1_moving_sphere_1_moving_cone = "DO_1_moving_column_1_moving_sphere_1_moving_cone";

        // -- STATIC OBSTACLE
        public const string StaticObstacle____________________ = "StaticObstacle";
        /// <summary>
        /// Static obstacle names follow the same rules as the dynamic ones, but against
        /// m_staticObstacles and "StaticObstacleLocations". "StaticObstacle" is the no-obstacle
        /// marker, and getSObstaclePrefab skips its warning for that value.
        /// </summary>
        public const string SO_1_column_______________________ = "SO_1_column";
        public const string SO_1_column_1_cannon_left_________ = "SO_1_column_1_cannon_left";
        public const string SO_1_column_1_cannon_right________ = "SO_1_column_1_cannon_right";
        public const string SO_1_ramp_________________________ = "SO_1_ramp";
        public const string SO_1_road_cone____________________ = "SO_1_road_cone";
        public const string SO_1_road_cone_1_sphere_1_column__ = "SO_1_road_cone_1_sphere_1_column";
        public const string SO_1_road_cone_2_sphere_1_column__ = "SO_1_road_cone_2_sphere_1_column";
        public const string SO_1_sphere_______________________ = "SO_1_sphere";
        public const string SO_2_road_cone____________________ = "SO_2_road_cone";
        public const string SO_2_road_cone_1_sphere___________ = "SO_2_road_cone_1_sphere";
        public const string SO_3_column_______________________ = "SO_3_column";
        public const string SO_3_ramp_________________________ = "SO_3_ramp";
        public const string SO_4_column_______________________ = "SO_4_column";
        public const string SO_4_road_cone____________________ = "SO_4_road_cone";
        public const string SO_1_cannon_left_1_cannon_right___ = "SO_1_cannon_left_1_cannon_right";
            
        // -- Pin sets
        public const string Pin_2_3_5 = "Pin_2_3_5";
        /// <summary>
        /// A pin set name is used twice: to find a PinSet template by name, and to find a
        /// same-named anchor under the alley template's "PinLocations". Matching uses the string
        /// values, so Pin_5_5__ looks for "Pin_5_5".
        /// </summary>
        public const string Pin_3_3_4 = "Pin_3_3_4";
        public const string Pin_5_5__ = "Pin_5_5";
        public const string Pin_10___ = "Pin_10";
        public const string Pin_curve = "Pin_curve";
        public const string Pin_1_9__ = "Pin_1_9";
        public const string Pin_2_2_6 = "Pin_2_2_6";

        // -- Alley mats
        public const string Mat_Default_____________ = "DefaultMat";
		/// <summary>
		/// Material names are compared with Material.name only when m_randomAlleyColor is false.
		/// Matching uses the string values, not the identifier names. A value with no matching
		/// material in m_alleyMats makes getAlleyMaterial return null, and the alley keeps its
		/// template's material.
		/// </summary>
		public const string Mat_blue_pattern________ = "blue_pattern";
		public const string Mat_brown_glow__________ = "brown_glow";
		public const string Mat_green_glow__________ = "green_glow";
		public const string Mat_yellow_pattern______ = "yellow_pattern";
		public const string Mat_red_wood____________ = "red_wood";
		public const string Mat_blue_cloud__________ = "blue_cloud";
		public const string Mat_MarbleBeige0046_____ = "MarbleBeige0046";
		public const string Mat_Metal_pattern_24_mod = "Metal pattern 24_mod";
		public const string Mat_Grass0003_1_________ = "Grass0003_1";
		public const string Mat_glowblock_green_____ = "glowblock_green_s_path";
		public const string Mat_glowblock_yellow____ = "glowblock_green_s_reverse_path";
		public const string Mat_blue_tile_pattern___ = "blue_tile_pattern";
		public const string Mat_pink_pattern________ = "pink_pattern";
        public const string Mat_green_tile_pattern__ = "green_tile_pattern";

        // --  Pin color mats
        public const string ball_maya_1_unit_bee_hive________ = "ball_maya_1_unit_bee_hive";
        public const string ball_maya_1_unit_cake____________ = "ball_maya_1_unit_cake";
        public const string ball_maya_1_unit_coffee__________ = "ball_maya_1_unit_coffee";
        public const string ball_maya_1_unit_diamond_________ = "ball_maya_1_unit_diamond";
        public const string ball_maya_1_unit_moon_light______ = "ball_maya_1_unit_moon_light";
        public const string ball_maya_1_unit_yellow_reflected = "ball_maya_1_unit_yellow_reflected";
        public const string ball_maya_1_unit_yellow_wave_____ = "ball_maya_1_unit_yellow_wave";
        public const string football_1_unit_basketball_b_____ = "football_1_unit_basketball_b";
        public const string lightall_1_unit_moon_light_______ = "lightall_1_unit_moon_light";
        public const string football_1_unit_tennis_ball_a____ = "football_1_unit_tennis_ball_a";

        // -- Pined mats
        public const string white_with_blue_colar________ = "white_with_blue_colar";
        /// <summary>
        /// Pin material names. All eleven of them also fill m_pinMats, the pool that random pin
        /// coloring draws from.
        /// </summary>
        public const string white_with_red_colar_________ = "white_with_red_colar";
        public const string blue_bee_with_colar__________ = "blue_bee_with_colar";
        public const string blue_gradient_with_colar_____ = "blue_gradient_with_colar";
        public const string orange_gradient_with_colar___ = "orange_gradient_with_colar";
        public const string green_marble_decor_with_colar = "green_marble_decor_with_colar";
        public const string light_gradient_with_colar____ = "light_gradient_with_colar";
        public const string marble_decor_with_colar______ = "marble_decor_with_colar";
        public const string marble_with_colar____________ = "marble_with_colar";
        public const string pink_bee_with_colar__________ = "pink_bee_with_colar";
        public const string yellow_gradient_with_colar___ = "yellow_gradient_with_colar";
        /// <summary>
        /// When true, which is the default, each section's AlleySection.pinColorName is a random
        /// entry of m_pinMats, and the table's pin_color_name is ignored.
        /// </summary>
        public bool m_randomPinColor = true;
        /// <summary>
        /// When true, which is the default, each alley gets a random material from m_alleyMats, and
        /// the table's alleyMat_name is ignored.
        /// </summary>
        public bool m_randomAlleyColor = true;
        /// <summary>
        /// Pool for getRandomPinColor. Random.Range with int arguments excludes the upper bound, so
        /// with these eleven names the index runs from 0 to 10 and every entry can be picked.
        /// </summary>
        private string  [] m_pinMats = 
                { 
                    white_with_blue_colar________
                    , white_with_red_colar_________
                    , blue_bee_with_colar__________
                    , blue_gradient_with_colar_____
                    , orange_gradient_with_colar___
                    , green_marble_decor_with_colar
                    , light_gradient_with_colar____
                    , marble_decor_with_colar______
                    , marble_with_colar____________
                    , pink_bee_with_colar__________
                    , yellow_gradient_with_colar___
                };

        // Section definition
        private class SectionDef 
        {
            /// <summary>
            /// Names the alley template for this section. It also forms the section object's name
            /// suffix, and it is the source of the section's length and anchor positions.
            /// </summary>
            public string alley_name;
            /// <summary>
            /// Read only when m_randomAlleyColor is false. It is matched against Material.name in
            /// m_alleyMats.
            /// </summary>
            public string alleyMat_name;
            /// <summary>
            /// Pin set template name and anchor name at once. If the alley has no anchor of that
            /// name, createPinSet substitutes Pin_10 at the alley's Pin_10 anchor.
            /// </summary>
            public string pinSet_name;
            /// <summary>
            /// A static obstacle template name, or the "StaticObstacle" marker for none.
            /// </summary>
            public string staticObstacle_name;
            /// <summary>
            /// A dynamic obstacle template name, or the "DynamicObstacle" marker for none.
            /// </summary>
            public string dynamicObstacle_name;
            /// <summary>
            /// Read only when m_randomPinColor is false. It is copied into
            /// AlleySection.pinColorName.
            /// </summary>
            public string pin_color_name;
            /// <summary>
            /// Arguments are positional: alley, alley material, pin set, static obstacle, dynamic
            /// obstacle, pin color. All six are strings, so two swapped arguments still compile,
            /// and they only show up at build time as failed lookups and fallback warnings.
            /// </summary>
            public SectionDef(string alley, string alleyMat, string pinSet, string staticObstacle, string dynamicObstacle, string pin_color)
            {
                alley_name = alley;
                alleyMat_name = alleyMat;
                pinSet_name = pinSet;
                staticObstacle_name = staticObstacle;
                dynamicObstacle_name = dynamicObstacle;
                pin_color_name = pin_color;
            }
        }

        /// <summary>
        /// One level. Three tables hold these entries: m_sectionGroup1 has ten Easy levels, while
        /// m_sectionGroup2 and m_sectionGroup3 have twenty Harder and twenty Challenging levels. A
        /// level's public 1-based number is its index plus one.
        /// </summary>
        private class SectionGroupDef 
        {
            /// <summary>
            /// Descriptive label appended to the level object's name. For example, entry 0 of the
            /// Easy table is named "1_AGroup_alley_normal - alley_narrow alternate - pin
            /// arrangement".
            /// </summary>
            public string name;
            /// <summary>
            /// Difficulty label for the whole level. getGroupName returns this value, not the
            /// descriptive name.
            /// </summary>
            public string groupName;
            /// <summary>
            /// The order here is the order along the track. Entry 0 becomes the level's startAlley
            /// and has its box collider disabled, and later entries sit further along negative z.
            /// </summary>
            public SectionDef[] sections;
            /// <summary>
            /// Stores the sections array reference as given. Editing that array afterwards changes
            /// the level.
            /// </summary>
            public SectionGroupDef(string nStr, string gName, SectionDef[] sdefs)
            {
                name = nStr;
                groupName = gName;
                sections = sdefs;
            }
        }

      // == Level #1 - Easy difficulty
        private SectionGroupDef[] m_sectionGroup1 = new SectionGroupDef[]
        {
            new SectionGroupDef("alley_normal - alley_narrow alternate - pin arrangement",
                                difficulty_group_1,
               new SectionDef[] {
                                new SectionDef(alley_normal_____________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_Default_____________ , Pin_5_5__, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_blue_pattern________ , Pin_10___, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_gap_panel__________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_red_wood____________ , Pin_2_3_5, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_with_hole__________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_yellow_pattern______ , Pin_curve, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_MarbleBeige0046_____ , Pin_curve, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_arrow_shape________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_brown_glow__________ , Pin_10___, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___)
           }),
           // == Level #2
           new SectionGroupDef("alley_normal - alley_allow_shape alternate - pin_arrangement",
                                difficulty_group_1,
               new SectionDef[] {
                                new SectionDef(alley_narrow_____________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_arrow_shape________________ , Mat_Default_____________ , Pin_5_5__, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_pink_pattern________ , Pin_2_3_5, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_Default_____________ , Pin_curve, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_arrow_shape________________ , Mat_glowblock_green_____ , Pin_2_2_6, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_gap_panel__________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_glowblock_green_____ , Pin_curve, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_Default_____________ , Pin_3_3_4, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_with_hole__________________ , Mat_Default_____________ , Pin_1_9__, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_MarbleBeige0046_____ , Pin_5_5__, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___)
           }),
           // == Level #3
           new SectionGroupDef("alley_arrow_shape - alley_narrow alternate - pin arrangement",
                                difficulty_group_1,
               new SectionDef[] {
                                new SectionDef(alley_arrow_shape________________ , Mat_glowblock_yellow____ , Pin_5_5__, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_Default_____________ , Pin_2_3_5, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_gap_panel__________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_MarbleBeige0046_____ , Pin_10___, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_Default_____________ , Pin_3_3_4, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_jump_zig_zag_______________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_pink_pattern________ , Pin_5_5__, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_gap_panel__________________ , Mat_red_wood____________ , Pin_10___, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_glowblock_green_____ , Pin_curve, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_arrow_shape________________ , Mat_blue_cloud__________ , Pin_2_2_6, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___)
           }),
           // == Level #4
           new SectionGroupDef("alley_gap_panel - alley_narrow alternate - pin arrangement ",
                                difficulty_group_1,
               new SectionDef[] {
                                new SectionDef(alley_gap_panel__________________ , Mat_Default_____________ , Pin_5_5__, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_glowblock_green_____ , Pin_curve, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_with_hole__________________ , Mat_Default_____________ , Pin_1_9__, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_blue_pattern________ , Pin_5_5__, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_gap_panel__________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_glowblock_yellow____ , Pin_10___, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_red_wood____________ , Pin_2_3_5, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___)
           }),
           // == Level #5
           new SectionGroupDef("alley_s_path_with_base - alley_with_hole alternate - pin arrangement ",
                                difficulty_group_1,
               new SectionDef[] {
                                new SectionDef(alley_s_path_with_base___________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_Default_____________ , Pin_2_3_5, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_pink_pattern________ , Pin_curve, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_with_hole__________________ , Mat_Default_____________ , Pin_1_9__, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_arrow_shape________________ , Mat_glowblock_yellow____ , Pin_2_2_6, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_Default_____________ , Pin_3_3_4, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_gap_panel__________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_blue_cloud__________ , Pin_10___, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_Default_____________ , Pin_2_3_5, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_brown_glow__________ , Pin_10___, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___)
           }),
           // == Level #6
           new SectionGroupDef("alley_s_path_with_base_reversed - alley_gap_panel alternate - pin arrangement ",
                                difficulty_group_1,
               new SectionDef[] {
                                new SectionDef(alley_s_path_with_base_reversed__, Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_gap_panel__________________ , Mat_Default_____________ , Pin_5_5__, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_glowblock_yellow____ , Pin_curve, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_Default_____________ , Pin_1_9__, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_arrow_shape________________ , Mat_Default_____________ , Pin_2_2_6, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_green_glow__________ , Pin_3_3_4, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_MarbleBeige0046_____ , Pin_2_3_5, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_gap_panel__________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_blue_tile_pattern___ , Pin_2_3_5, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___)
           }),
           // == Level #7
           new SectionGroupDef("alley_curve_base_in_middle - alley_gap_panel alternate - pin arrangement ",
                                difficulty_group_1,
               new SectionDef[] {
                                new SectionDef(alley_curve_base_in_middle_______, Mat_Default_____________ , Pin_5_5__, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_gap_panel__________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_blue_pattern________ , Pin_curve, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_arrow_shape________________ , Mat_Default_____________ , Pin_2_2_6, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_MarbleBeige0046_____ , Pin_10___, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_gap_panel__________________ , Mat_Default_____________ , Pin_5_5__, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_with_hole__________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_blue_tile_pattern___ , Pin_2_3_5, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_red_wood____________ , Pin_3_3_4, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_arrow_shape________________ , Mat_Default_____________ , Pin_5_5__, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___)
           }),
           // == Level #8
           new SectionGroupDef("alley_narrow - alley_jump_zig_zag alternate - pin arrangement ",
                                difficulty_group_1,
               new SectionDef[] {
                                new SectionDef(alley_narrow_____________________ , Mat_blue_pattern________ , Pin_2_3_5, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_arrow_shape________________ , Mat_Default_____________ , Pin_5_5__, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_gap_panel__________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_blue_cloud__________ , Pin_curve, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_Default_____________ , Pin_2_2_6, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_s_path_with_base_reversed__, Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_with_hole__________________ , Mat_blue_tile_pattern___ , Pin_1_9__, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_jump_zig_zag_______________ , Mat_Default_____________ , Pin_5_5__, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_glowblock_yellow____ , Pin_2_3_5, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_gap_panel__________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___)
           }),
           // == Level #9
           new SectionGroupDef("alley_jump_zig_zag - alley_with_hole alternate - pin arrangement ",
                                difficulty_group_1,
               new SectionDef[] {
                                new SectionDef(alley_normal_____________________ , Mat_red_wood____________ , Pin_10___, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_jump_zig_zag_______________ , Mat_Default_____________ , Pin_5_5__, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_green_tile_pattern__ , Pin_curve, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_with_hole__________________ , Mat_Default_____________ , Pin_1_9__, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_arrow_shape________________ , Mat_Default_____________ , Pin_2_2_6, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_gap_panel__________________ , Mat_blue_cloud__________ , Pin_5_5__, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_with_hole__________________ , Mat_green_glow__________ , Pin_10___, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_blue_pattern________ , Pin_10___, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_gap_panel__________________ , Mat_Default_____________ , Pin_5_5__, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_arrow_shape________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___)
           }),
           // == Level #10
           new SectionGroupDef("alley_arrow_shape - alley_s_path_with_base alternate - pin arrangement ",
                                difficulty_group_1,
               new SectionDef[] {
                                new SectionDef(alley_arrow_shape________________ , Mat_Default_____________ , Pin_5_5__, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_s_path______________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_with_hole__________________ , Mat_Grass0003_1_________ , Pin_1_9__, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_green_glow__________ , Pin_2_3_5, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_s_path_with_base___________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_green_tile_pattern__ , Pin_curve, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_with_hole__________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_gap_panel__________________ , Mat_MarbleBeige0046_____ , Pin_5_5__, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_brown_glow__________ , Pin_2_3_5, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_arrow_shape________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___)
           })
        };

        // == Level #2 - Harder difficulty
        private SectionGroupDef[] m_sectionGroup2 = new SectionGroupDef[]
        {
           new SectionGroupDef("alley_normal - alley_narrow alternate - static 1",
                                difficulty_group_2,
               new SectionDef[] {       
                                new SectionDef(alley_normal_____________________ , Mat_Default_____________ , Pin_10___, SO_3_column_______________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_green_glow__________ , Pin_10___, SO_1_road_cone_1_sphere_1_column__ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_Default_____________ , Pin_10___, SO_1_column_1_cannon_left_________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_gap_panel__________________ , Mat_blue_pattern________ , Pin_5_5__, SO_1_column_______________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_red_wood____________ , Pin_5_5__, SO_4_road_cone____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_with_hole__________________ , Mat_glowblock_yellow____ , Pin_10___, SO_1_sphere_______________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_Default_____________ , Pin_10___, SO_1_road_cone_2_sphere_1_column__ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_MarbleBeige0046_____ , Pin_10___, SO_1_cannon_left_1_cannon_right___ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_arrow_shape________________ , Mat_Default_____________ , Pin_5_5__, SO_1_ramp_________________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_Metal_pattern_24_mod , Pin_10___, SO_2_road_cone_1_sphere___________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___)
           }),
           new SectionGroupDef("alley_normal - alley_narrow alternate - static 2",
                                difficulty_group_2,
               new SectionDef[] {       
                                new SectionDef(alley_normal_____________________ , Mat_Default_____________ , Pin_10___, SO_3_ramp_________________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_Default_____________ , Pin_10___, SO_1_road_cone_1_sphere_1_column__ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_brown_glow__________ , Pin_10___, SO_1_column_1_cannon_left_________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_gap_panel__________________ , Mat_pink_pattern________ , Pin_5_5__, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_red_wood____________ , Pin_5_5__, SO_2_road_cone____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_with_hole__________________ , Mat_blue_pattern________ , Pin_10___, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_Default_____________ , Pin_10___, SO_1_road_cone_2_sphere_1_column__ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_MarbleBeige0046_____ , Pin_10___, SO_3_ramp_________________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_arrow_shape________________ , Mat_Default_____________ , Pin_5_5__, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_Metal_pattern_24_mod , Pin_10___, SO_2_road_cone_1_sphere___________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___)
           }),
           new SectionGroupDef("alley_normal - alley_arrow_shape alternate - static + pin_arrangement 1",
                                difficulty_group_2,
               new SectionDef[] {       
                                new SectionDef(alley_narrow_____________________ , Mat_Default_____________ , Pin_10___, SO_2_road_cone_1_sphere___________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_arrow_shape________________ , Mat_Default_____________ , Pin_10___, SO_1_column_______________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_brown_glow__________ , Pin_10___, SO_2_road_cone____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_Default_____________ , Pin_10___, SO_1_cannon_left_1_cannon_right___ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_arrow_shape________________ , Mat_blue_pattern________ , Pin_10___, SO_1_sphere_______________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_gap_panel__________________ , Mat_red_wood____________ , Pin_10___, SO_1_column_______________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_Default_____________ , Pin_10___, SO_1_road_cone_2_sphere_1_column__ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_Grass0003_1_________ , Pin_5_5__, SO_1_column_1_cannon_right________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_with_hole__________________ , Mat_Default_____________ , Pin_10___, SO_1_column_______________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_blue_tile_pattern___ , Pin_10___, SO_3_ramp_________________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___)
           }),
           new SectionGroupDef("alley_normal - alley_arrow_shape alternate - static + pin_arrangement",
                                difficulty_group_2,
               new SectionDef[] {       
                                new SectionDef(alley_narrow_____________________ , Mat_Default_____________ , Pin_5_5__, SO_1_cannon_left_1_cannon_right___ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_arrow_shape________________ , Mat_green_glow__________ , Pin_10___, SO_2_road_cone____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_Default_____________ , Pin_10___, SO_4_column_______________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_brown_glow__________ , Pin_10___, SO_2_road_cone_1_sphere___________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_arrow_shape________________ , Mat_Default_____________ , Pin_10___, SO_1_road_cone____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_gap_panel__________________ , Mat_glowblock_green_____ , Pin_10___, SO_2_road_cone____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_Default_____________ , Pin_10___, SO_2_road_cone_1_sphere___________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_MarbleBeige0046_____ , Pin_5_5__, SO_4_road_cone____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_with_hole__________________ , Mat_pink_pattern________ , Pin_10___, SO_1_ramp_________________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_Default_____________ , Pin_10___, SO_4_column_______________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___)
           }),
           new SectionGroupDef("alley_arrow_shape - alley_narrow alternate - pin arrangement + static",
                                difficulty_group_2,
               new SectionDef[] {       
                                new SectionDef(alley_arrow_shape________________ , Mat_Default_____________ , Pin_5_5__, SO_1_sphere_______________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_Default_____________ , Pin_10___, SO_3_column_______________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_gap_panel__________________ , Mat_red_wood____________ , Pin_10___, SO_2_road_cone____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_Default_____________ , Pin_10___, SO_2_road_cone_1_sphere___________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_glowblock_green_____ , Pin_10___, SO_4_column_______________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_jump_zig_zag_______________ , Mat_Default_____________ , Pin_10___, SO_1_column_______________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_green_glow__________ , Pin_10___, SO_3_ramp_________________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_gap_panel__________________ , Mat_Default_____________ , Pin_10___, SO_1_sphere_______________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_brown_glow__________ , Pin_10___, SO_4_road_cone____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_arrow_shape________________ , Mat_Default_____________ , Pin_10___, SO_2_road_cone____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___)
           }),
           new SectionGroupDef("alley_arrow_shape - alley_narrow alternate - pin arrangement + dynamic",
                                difficulty_group_2,
               new SectionDef[] {       
                                new SectionDef(alley_arrow_shape________________ , Mat_Default_____________ , Pin_5_5__, SO_2_road_cone____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_Default_____________ , Pin_10___, SO_3_ramp_________________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_gap_panel__________________ , Mat_blue_cloud__________ , Pin_10___, SO_1_sphere_______________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_Default_____________ , Pin_10___, SO_3_ramp_________________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_green_glow__________ , Pin_10___, SO_2_road_cone_1_sphere___________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_jump_zig_zag_______________ , Mat_blue_pattern________ , Pin_10___, SO_1_column_______________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_blue_cloud__________ , Pin_10___, SO_2_road_cone_1_sphere___________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_gap_panel__________________ , Mat_Default_____________ , Pin_10___, SO_2_road_cone____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_pink_pattern________ , Pin_10___, SO_4_column_______________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_arrow_shape________________ , Mat_glowblock_green_____ , Pin_10___, SO_1_sphere_______________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___)
           }),
           new SectionGroupDef("alley_gap_panel - alley_narrow alternate - static ",
                                difficulty_group_2,
               new SectionDef[] {       
                                new SectionDef(alley_gap_panel__________________ , Mat_Default_____________ , Pin_10___, SO_1_ramp_________________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_Default_____________ , Pin_10___, SO_1_road_cone_2_sphere_1_column__ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_blue_pattern________ , Pin_10___, SO_1_cannon_left_1_cannon_right___ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_with_hole__________________ , Mat_blue_cloud__________ , Pin_10___, SO_1_column_______________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_Default_____________ , Pin_10___, SO_2_road_cone_1_sphere___________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_Grass0003_1_________ , Pin_10___, SO_4_column_______________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_gap_panel__________________ , Mat_glowblock_yellow____ , Pin_10___, SO_2_road_cone____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_Default_____________ , Pin_10___, SO_2_road_cone_1_sphere___________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_pink_pattern________ , Pin_10___, SO_1_road_cone_2_sphere_1_column__ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_Default_____________ , Pin_10___, SO_1_cannon_left_1_cannon_right___ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___)
           }),
           new SectionGroupDef("alley_gap_panel - alley_narrow alternate - static 2 ",
                                difficulty_group_2,
               new SectionDef[] {       
                                new SectionDef(alley_gap_panel__________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_green_glow__________ , Pin_10___, SO_2_road_cone_1_sphere___________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_green_glow__________ , Pin_10___, SO_1_cannon_left_1_cannon_right___ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_with_hole__________________ , Mat_Default_____________ , Pin_10___, SO_1_sphere_______________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_glowblock_green_____ , Pin_10___, SO_2_road_cone_1_sphere___________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_Default_____________ , Pin_10___, SO_2_road_cone____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_gap_panel__________________ , Mat_Default_____________ , Pin_10___, SO_2_road_cone____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_Grass0003_1_________ , Pin_10___, SO_1_road_cone_2_sphere_1_column__ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_green_glow__________ , Pin_10___, SO_1_road_cone_1_sphere_1_column__ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_Default_____________ , Pin_10___, SO_3_ramp_________________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___)
           }),
           new SectionGroupDef("alley_s_path_with_base - alley_with_hole alternate - static 1 ",
                                difficulty_group_2,
               new SectionDef[] {       
                                new SectionDef(alley_s_path_with_base___________ , Mat_Default_____________ , Pin_10___, SO_1_sphere_______________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_blue_tile_pattern___ , Pin_10___, SO_3_ramp_________________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_Default_____________ , Pin_10___, SO_3_column_______________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_with_hole__________________ , Mat_Grass0003_1_________ , Pin_10___, SO_1_ramp_________________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_arrow_shape________________ , Mat_Default_____________ , Pin_10___, SO_1_road_cone____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_Default_____________ , Pin_10___, SO_3_column_______________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_gap_panel__________________ , Mat_glowblock_yellow____ , Pin_10___, SO_1_sphere_______________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_Default_____________ , Pin_10___, SO_1_column_1_cannon_right________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_pink_pattern________ , Pin_10___, SO_3_ramp_________________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_green_tile_pattern__ , Pin_10___, SO_3_column_______________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___)
           }),
           new SectionGroupDef("alley_s_path_with_base - alley_with_hole alternate - static 2 ",
                                difficulty_group_2,
               new SectionDef[] {       
                                new SectionDef(alley_s_path_with_base___________ , Mat_Default_____________ , Pin_10___, SO_1_ramp_________________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_brown_glow__________ , Pin_10___, SO_4_road_cone____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_Default_____________ , Pin_10___, SO_2_road_cone_1_sphere___________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_with_hole__________________ , Mat_glowblock_green_____ , Pin_10___, SO_1_sphere_______________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_arrow_shape________________ , Mat_yellow_pattern______ , Pin_10___, SO_2_road_cone____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_Default_____________ , Pin_10___, SO_4_road_cone____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_gap_panel__________________ , Mat_glowblock_green_____ , Pin_10___, SO_1_sphere_______________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_Default_____________ , Pin_10___, SO_4_column_______________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_blue_tile_pattern___ , Pin_10___, SO_3_column_______________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_Default_____________ , Pin_10___, SO_2_road_cone_1_sphere___________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___)
           }),
           new SectionGroupDef("alley_s_path_with_base_reversed - alley_gap_panel alternate - static 1 ",
                                difficulty_group_2,
               new SectionDef[] {       
                                new SectionDef(alley_s_path_with_base_reversed__, Mat_Default_____________ , Pin_10___, SO_1_ramp_________________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_gap_panel__________________ , Mat_brown_glow__________ , Pin_10___, SO_2_road_cone____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_Default_____________ , Pin_10___, SO_2_road_cone_1_sphere___________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_Default_____________ , Pin_10___, SO_1_cannon_left_1_cannon_right___ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_arrow_shape________________ , Mat_Default_____________ , Pin_10___, SO_2_road_cone____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_glowblock_green_____ , Pin_10___, SO_3_column_______________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_Default_____________ , Pin_10___, SO_4_road_cone____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_gap_panel__________________ , Mat_blue_tile_pattern___ , Pin_10___, SO_2_road_cone____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_Default_____________ , Pin_10___, SO_4_column_______________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_red_wood____________ , Pin_10___, SO_3_ramp_________________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___)
           }),
           new SectionGroupDef("alley_s_path_with_base_reversed - alley_gap_panel alternate - static 2 ",
                                difficulty_group_2,
               new SectionDef[] {       
                                new SectionDef(alley_s_path_with_base_reversed__, Mat_pink_pattern________ , Pin_10___, SO_1_column_______________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_gap_panel__________________ , Mat_Default_____________ , Pin_10___, SO_1_sphere_______________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_glowblock_yellow____ , Pin_10___, SO_3_column_______________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_Default_____________ , Pin_10___, SO_1_column_1_cannon_right________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_arrow_shape________________ , Mat_green_tile_pattern__ , Pin_10___, SO_1_road_cone____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_blue_cloud__________ , Pin_10___, SO_4_road_cone____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_Default_____________ , Pin_10___, SO_1_column_1_cannon_left_________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_gap_panel__________________ , Mat_Default_____________ , Pin_10___, SO_1_sphere_______________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_blue_tile_pattern___ , Pin_10___, SO_4_column_______________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_Default_____________ , Pin_10___, SO_4_road_cone____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___)
           }),
           new SectionGroupDef("alley_curve_base_in_middle - alley_gap_panel alternate - static 1 ",
                                difficulty_group_2,
               new SectionDef[] {       
                                new SectionDef(alley_curve_base_in_middle_______, Mat_Default_____________ , Pin_10___, SO_2_road_cone____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_gap_panel__________________ , Mat_brown_glow__________ , Pin_10___, SO_1_sphere_______________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_red_wood____________ , Pin_10___, SO_4_road_cone____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_arrow_shape________________ , Mat_Grass0003_1_________ , Pin_10___, SO_1_sphere_______________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_Default_____________ , Pin_10___, SO_2_road_cone_1_sphere___________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_gap_panel__________________ , Mat_glowblock_green_____ , Pin_10___, SO_1_sphere_______________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_with_hole__________________ , Mat_Default_____________ , Pin_10___, SO_1_column_______________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_blue_tile_pattern___ , Pin_10___, SO_3_column_______________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_Default_____________ , Pin_10___, SO_4_road_cone____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_arrow_shape________________ , Mat_Default_____________ , Pin_10___, SO_1_road_cone____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___)
           }),
           new SectionGroupDef("alley_curve_base_in_middle - alley_gap_panel alternate - static 2 ",
                                difficulty_group_2,
               new SectionDef[] {       
                                new SectionDef(alley_curve_base_in_middle_______, Mat_Default_____________ , Pin_10___, SO_1_road_cone____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_gap_panel__________________ , Mat_red_wood____________ , Pin_10___, SO_1_ramp_________________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_Default_____________ , Pin_10___, SO_4_column_______________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_arrow_shape________________ , Mat_pink_pattern________ , Pin_10___, SO_1_sphere_______________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_Default_____________ , Pin_10___, SO_4_road_cone____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_gap_panel__________________ , Mat_brown_glow__________ , Pin_10___, SO_1_column_______________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_with_hole__________________ , Mat_Default_____________ , Pin_10___, SO_1_ramp_________________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_blue_pattern________ , Pin_10___, SO_4_column_______________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_Default_____________ , Pin_10___, SO_2_road_cone_1_sphere___________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_arrow_shape________________ , Mat_blue_pattern________ , Pin_10___, SO_1_sphere_______________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___)
           }),
           new SectionGroupDef("alley_narrow - alley_jump_zig_zag alternate - static 1",
                                difficulty_group_2,
               new SectionDef[] {       
                                new SectionDef(alley_narrow_____________________ , Mat_blue_pattern________ , Pin_10___, SO_4_road_cone____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_arrow_shape________________ , Mat_Default_____________ , Pin_10___, SO_1_road_cone____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_gap_panel__________________ , Mat_yellow_pattern______ , Pin_10___, SO_1_column_______________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_Default_____________ , Pin_10___, SO_3_column_______________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_red_wood____________ , Pin_10___, SO_4_column_______________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_s_path_with_base_reversed__, Mat_Default_____________ , Pin_10___, SO_1_ramp_________________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_with_hole__________________ , Mat_Default_____________ , Pin_10___, SO_1_column_______________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_jump_zig_zag_______________ , Mat_brown_glow__________ , Pin_10___, SO_1_sphere_______________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_glowblock_yellow____ , Pin_10___, SO_4_road_cone____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_gap_panel__________________ , Mat_Default_____________ , Pin_10___, SO_1_ramp_________________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___)
           }),
           new SectionGroupDef("alley_narrow - alley_jump_zig_zag alternate - static 2",
                                difficulty_group_2,
               new SectionDef[] {       
                                new SectionDef(alley_narrow_____________________ , Mat_Default_____________ , Pin_10___, SO_1_cannon_left_1_cannon_right___ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_arrow_shape________________ , Mat_green_glow__________ , Pin_10___, SO_1_road_cone____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_gap_panel__________________ , Mat_Default_____________ , Pin_10___, SO_2_road_cone____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_blue_pattern________ , Pin_10___, SO_4_column_______________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_Default_____________ , Pin_10___, SO_4_road_cone____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_s_path_with_base_reversed__, Mat_red_wood____________ , Pin_10___, SO_1_sphere_______________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_with_hole__________________ , Mat_Default_____________ , Pin_10___, SO_1_ramp_________________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_jump_zig_zag_______________ , Mat_glowblock_green_____ , Pin_10___, SO_1_sphere_______________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_Default_____________ , Pin_10___, SO_3_ramp_________________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_gap_panel__________________ , Mat_Grass0003_1_________ , Pin_10___, SO_2_road_cone____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___)
           }),
           new SectionGroupDef("alley_jump_zig_zag - alley_with_hole alternate - static 1",
                                difficulty_group_2,
               new SectionDef[] {       
                                new SectionDef(alley_normal_____________________ , Mat_Default_____________ , Pin_10___, SO_4_road_cone____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_jump_zig_zag_______________ , Mat_glowblock_green_____ , Pin_10___, SO_1_ramp_________________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_Default_____________ , Pin_10___, SO_1_column_1_cannon_left_________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_with_hole__________________ , Mat_glowblock_green_____ , Pin_10___, SO_1_sphere_______________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_arrow_shape________________ , Mat_Default_____________ , Pin_10___, SO_2_road_cone____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_gap_panel__________________ , Mat_green_glow__________ , Pin_10___, SO_1_sphere_______________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_with_hole__________________ , Mat_Default_____________ , Pin_10___, SO_1_ramp_________________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_green_glow__________ , Pin_10___, SO_4_column_______________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_gap_panel__________________ , Mat_Default_____________ , Pin_10___, SO_1_sphere_______________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_arrow_shape________________ , Mat_blue_pattern________ , Pin_10___, SO_1_road_cone____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___)
           }),
           new SectionGroupDef("alley_jump_zig_zag - alley_with_hole alternate - static 2",
                                difficulty_group_2,
               new SectionDef[] {       
                                new SectionDef(alley_normal_____________________ , Mat_Default_____________ , Pin_10___, SO_1_cannon_left_1_cannon_right___ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_jump_zig_zag_______________ , Mat_pink_pattern________ , Pin_10___, SO_1_ramp_________________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_Default_____________ , Pin_10___, SO_4_column_______________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_with_hole__________________ , Mat_red_wood____________ , Pin_10___, SO_1_ramp_________________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_arrow_shape________________ , Mat_Default_____________ , Pin_10___, SO_2_road_cone____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_gap_panel__________________ , Mat_blue_pattern________ , Pin_10___, SO_1_sphere_______________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_with_hole__________________ , Mat_green_glow__________ , Pin_10___, SO_1_ramp_________________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_Default_____________ , Pin_10___, SO_4_road_cone____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_gap_panel__________________ , Mat_glowblock_green_____ , Pin_10___, SO_1_sphere_______________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_arrow_shape________________ , Mat_Default_____________ , Pin_10___, SO_1_column_______________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___)
           }),
           new SectionGroupDef("alley_arrow_shape - alley_s_path_with_base alternate -  static 1",
                                difficulty_group_2,
               new SectionDef[] {       
                                new SectionDef(alley_arrow_shape________________ , Mat_Default_____________ , Pin_10___, SO_1_sphere_______________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_s_path______________ , Mat_brown_glow__________ , Pin_10___, SO_1_ramp_________________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_with_hole__________________ , Mat_Default_____________ , Pin_10___, SO_1_sphere_______________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_green_glow__________ , Pin_10___, SO_2_road_cone_1_sphere___________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_s_path_with_base___________ , Mat_Default_____________ , Pin_10___, SO_1_column_______________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_glowblock_yellow____ , Pin_10___, SO_4_road_cone____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_with_hole__________________ , Mat_Default_____________ , Pin_10___, SO_1_column_______________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_gap_panel__________________ , Mat_glowblock_yellow____ , Pin_10___, SO_2_road_cone____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_Default_____________ , Pin_10___, SO_1_cannon_left_1_cannon_right___ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_arrow_shape________________ , Mat_red_wood____________ , Pin_10___, SO_1_sphere_______________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___)
           }),
           new SectionGroupDef("alley_arrow_shape - alley_s_path_with_base alternate - static 2 ",
                                difficulty_group_2,
               new SectionDef[] {       
                                new SectionDef(alley_arrow_shape________________ , Mat_Default_____________ , Pin_10___, SO_1_road_cone____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_s_path______________ , Mat_green_glow__________ , Pin_10___, SO_1_ramp_________________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_with_hole__________________ , Mat_Default_____________ , Pin_10___, SO_1_column_______________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_Default_____________ , Pin_10___, SO_2_road_cone_1_sphere___________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_s_path_with_base___________ , Mat_glowblock_green_____ , Pin_10___, SO_1_column_______________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_Default_____________ , Pin_10___, SO_1_column_1_cannon_right________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_with_hole__________________ , Mat_yellow_pattern______ , Pin_10___, SO_1_column_______________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_gap_panel__________________ , Mat_Default_____________ , Pin_10___, SO_1_sphere_______________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_blue_tile_pattern___ , Pin_10___, SO_1_road_cone_2_sphere_1_column__ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_arrow_shape________________ , Mat_glowblock_yellow____ , Pin_10___, SO_2_road_cone____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___)
           })
        };

        // == Level #3 - Challenging difficulty
        private SectionGroupDef[] m_sectionGroup3 = new SectionGroupDef[]
        {
           new SectionGroupDef("alley_normal - alley_narrow alternate - dynamic 1",
                                difficulty_group_3,
               new SectionDef[] {       
                                new SectionDef(alley_normal_____________________ , Mat_blue_pattern________ , Pin_10___, StaticObstacle____________________ , DO_3_column_up_down_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_brown_glow__________ , Pin_10___, StaticObstacle____________________ , DO_2_moving_ramp________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_green_glow__________ , Pin_10___, StaticObstacle____________________ , DO_2_moving_cone________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_gap_panel__________________ , Mat_yellow_pattern______ , Pin_5_5__, StaticObstacle____________________ , DO_1_up_down_sphere_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_red_wood____________ , Pin_10___, StaticObstacle____________________ , DO_2_moving_sphere_1_moving_cone________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_with_hole__________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_1_up_down_sphere_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_blue_cloud__________ , Pin_10___, StaticObstacle____________________ , DO_3_up_down_sphere_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_MarbleBeige0046_____ , Pin_10___, StaticObstacle____________________ , DO_2_moving_ramp________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_arrow_shape________________ , Mat_blue_pattern________ , Pin_10___, StaticObstacle____________________ , DO_1_column_up_down_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_Metal_pattern_24_mod , Pin_10___, StaticObstacle____________________ , DO_2_moving_sphere_1_moving_cone________________ ,orange_gradient_with_colar___)
           }),
           new SectionGroupDef("alley_normal - alley_narrow alternate - dynamic 2",
                                difficulty_group_3,
               new SectionDef[] {       
                                new SectionDef(alley_normal_____________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_2_moving_cone________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_green_glow__________ , Pin_5_5__, StaticObstacle____________________ , DO_3_up_down_sphere_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_2_moving_sphere_1_moving_cone________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_gap_panel__________________ , Mat_Default_____________ , Pin_5_5__, StaticObstacle____________________ , DO_1_up_down_sphere_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_red_wood____________ , Pin_10___, StaticObstacle____________________ , DO_2_moving_sphere_1_moving_cone________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_with_hole__________________ , Mat_glowblock_green_____ , Pin_5_5__, StaticObstacle____________________ , DO_1_up_down_sphere_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_2_moving_sphere_1_moving_cone________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_MarbleBeige0046_____ , Pin_10___, StaticObstacle____________________ , DO_2_rotating_hammer____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_arrow_shape________________ , Mat_brown_glow__________ , Pin_10___, StaticObstacle____________________ , DO_1_column_up_down_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_Metal_pattern_24_mod , Pin_10___, StaticObstacle____________________ , DO_3_up_down_sphere_____________________________ ,orange_gradient_with_colar___)
           }),
           new SectionGroupDef("alley_normal - alley_arrow_shape alternate - static + dynamic",
                                difficulty_group_3,
               new SectionDef[] {       
                                new SectionDef(alley_narrow_____________________ , Mat_blue_pattern________ , Pin_10___, StaticObstacle____________________ , DO_2_moving_column______________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_arrow_shape________________ , Mat_Default_____________ , Pin_10___, SO_2_road_cone____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_green_tile_pattern__ , Pin_10___, StaticObstacle____________________ , DO_2_moving_sphere_1_moving_cone________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_Default_____________ , Pin_10___, SO_2_road_cone_1_sphere___________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_arrow_shape________________ , Mat_red_wood____________ , Pin_10___, StaticObstacle____________________ , DO_1_column_up_down_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_gap_panel__________________ , Mat_Default_____________ , Pin_10___, SO_2_road_cone____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_3_up_down_sphere_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_glowblock_yellow____ , Pin_5_5__, StaticObstacle____________________ , DO_2_moving_sphere______________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_with_hole__________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DynamicObstacle_________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_Grass0003_1_________ , Pin_10___, StaticObstacle____________________ , DO_2_moving_ramp_1_moving_column________________ ,orange_gradient_with_colar___)
           }),
           new SectionGroupDef("alley_normal - alley_arrow_shape alternate - dynamics",
                                difficulty_group_3,
               new SectionDef[] {       
                                new SectionDef(alley_narrow_____________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_2_moving_cone_1_moving_sphere________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_arrow_shape________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_1_up_down_sphere_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_2_moving_cone_1_moving_sphere________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_2_moving_sphere_1_moving_cone________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_arrow_shape________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_1_column_up_down_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_gap_panel__________________ , Mat_red_wood____________ , Pin_10___, StaticObstacle____________________ , DO_1_up_down_sphere_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_2_moving_cone_1_moving_sphere________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_2_rotating_hammer____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_with_hole__________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_1_up_down_sphere_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_1_moving_column_1_moving_sphere_1_moving_cone , orange_gradient_with_colar___)
           }),
           new SectionGroupDef("alley_arrow_shape - alley_narrow alternate - pin arrangement + dynamic 1",
                                difficulty_group_3,
               new SectionDef[] {       
                                new SectionDef(alley_arrow_shape________________ , Mat_glowblock_green_____ , Pin_5_5__, StaticObstacle____________________ , DO_1_up_down_sphere_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_2_rotating_hammer____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_gap_panel__________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_1_up_down_sphere_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_red_wood____________ , Pin_10___, StaticObstacle____________________ , DO_2_moving_cone_1_moving_sphere________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_2_moving_ramp_1_moving_column________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_jump_zig_zag_______________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_1_column_up_down_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_blue_tile_pattern___ , Pin_10___, StaticObstacle____________________ , DO_4_column_up_down_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_gap_panel__________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_1_up_down_sphere_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_Default_____________ , Pin_5_5__, StaticObstacle____________________ , DO_1_rotating_hammer____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_arrow_shape________________ , Mat_glowblock_green_____ , Pin_10___, StaticObstacle____________________ , DO_1_up_down_sphere_____________________________ ,orange_gradient_with_colar___)
           }),
           new SectionGroupDef("alley_arrow_shape - alley_narrow alternate - pin arrangement + dynamic 2",
                                difficulty_group_3,
               new SectionDef[] {       
                                new SectionDef(alley_arrow_shape________________ , Mat_Default_____________ , Pin_5_5__, StaticObstacle____________________ , DO_1_column_up_down_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_green_tile_pattern__ , Pin_10___, StaticObstacle____________________ , DO_3_rotating_hammer____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_gap_panel__________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_1_up_down_sphere_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_2_moving_ramp_1_moving_column________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_gap_panel__________________ , Mat_pink_pattern________ , Pin_10___, StaticObstacle____________________ , DO_4_column_up_down_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_jump_zig_zag_______________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_1_column_up_down_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_2_rotating_hammer____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_gap_panel__________________ , Mat_green_glow__________ , Pin_10___, StaticObstacle____________________ , DO_1_up_down_sphere_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_Default_____________ , Pin_5_5__, StaticObstacle____________________ , DO_4_up_down_sphere_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_arrow_shape________________ , Mat_blue_tile_pattern___ , Pin_10___, StaticObstacle____________________ , DO_1_up_down_sphere_____________________________ ,orange_gradient_with_colar___)
           }),
           new SectionGroupDef("alley_gap_panel - alley_narrow alternate - dynamic 1 ",
                                difficulty_group_3,
               new SectionDef[] {       
                                new SectionDef(alley_gap_panel__________________ , Mat_pink_pattern________ , Pin_10___, StaticObstacle____________________ , DO_1_up_down_sphere_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_1_moving_column______________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_blue_cloud__________ , Pin_10___, StaticObstacle____________________ , DO_2_moving_column______________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_with_hole__________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_1_column_up_down_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_green_tile_pattern__ , Pin_10___, StaticObstacle____________________ , DO_2_moving_ramp________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_1_rotating_hammer____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_gap_panel__________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_1_up_down_sphere_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_blue_tile_pattern___ , Pin_10___, StaticObstacle____________________ , DO_2_moving_ramp________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_1_rotating_hammer____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_2_moving_ramp________________________________ ,orange_gradient_with_colar___)
           }),
           new SectionGroupDef("alley_gap_panel - alley_narrow alternate - dynamic 2 ",
                                difficulty_group_3,
               new SectionDef[] {       
                                new SectionDef(alley_gap_panel__________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_1_column_up_down_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_green_glow__________ , Pin_10___, StaticObstacle____________________ , DO_2_moving_cone_1_moving_sphere________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_2_rotating_hammer____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_with_hole__________________ , Mat_blue_tile_pattern___ , Pin_10___, StaticObstacle____________________ , DO_1_column_up_down_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_2_moving_ramp_1_moving_column________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_blue_pattern________ , Pin_10___, StaticObstacle____________________ , DO_4_column_up_down_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_gap_panel__________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_1_up_down_sphere_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_3_rotating_hammer____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_glowblock_yellow____ , Pin_10___, StaticObstacle____________________ , DO_4_up_down_sphere_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_2_moving_sphere_1_moving_cone________________ ,orange_gradient_with_colar___)
           }),
           new SectionGroupDef("alley_s_path_with_base - alley_with_hole alternate - dynamic 1 ",
                                difficulty_group_3,
               new SectionDef[] {       
                                new SectionDef(alley_s_path_with_base___________ , Mat_blue_pattern________ , Pin_10___, StaticObstacle____________________ , DO_1_up_down_sphere_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_glowblock_yellow____ , Pin_10___, StaticObstacle____________________ , DO_2_moving_column______________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_1_rotating_hammer____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_with_hole__________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_1_column_up_down_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_arrow_shape________________ , Mat_green_tile_pattern__ , Pin_10___, StaticObstacle____________________ , DO_1_up_down_sphere_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_2_moving_cone_1_moving_sphere________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_gap_panel__________________ , Mat_blue_pattern________ , Pin_10___, StaticObstacle____________________ , DO_1_up_down_sphere_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_2_moving_column______________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_red_wood____________ , Pin_10___, StaticObstacle____________________ , DO_2_moving_sphere_1_moving_cone________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_1_moving_column_1_moving_sphere_1_moving_cone , orange_gradient_with_colar___)
           }),
           new SectionGroupDef("alley_s_path_with_base - alley_with_hole alternate - dynamic2 1 ",
                                difficulty_group_3,
               new SectionDef[] {       
                                new SectionDef(alley_s_path_with_base___________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_1_column_up_down_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_blue_cloud__________ , Pin_10___, StaticObstacle____________________ , DO_2_moving_cone________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_3_up_down_sphere_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_with_hole__________________ , Mat_pink_pattern________ , Pin_10___, StaticObstacle____________________ , DO_1_column_up_down_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_arrow_shape________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_1_up_down_sphere_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_blue_pattern________ , Pin_10___, StaticObstacle____________________ , DO_2_moving_column_1_moving_sphere______________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_gap_panel__________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_1_up_down_sphere_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_blue_tile_pattern___ , Pin_10___, StaticObstacle____________________ , DO_4_up_down_sphere_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_2_moving_sphere_1_moving_cone________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_blue_tile_pattern___ , Pin_10___, StaticObstacle____________________ , DO_2_moving_column_1_moving_sphere______________ ,orange_gradient_with_colar___)
           }),
           new SectionGroupDef("alley_s_path_with_base_reversed - alley_gap_panel alternate - dynamic 1 ",
                                difficulty_group_3,
               new SectionDef[] {       
                                new SectionDef(alley_s_path_with_base_reversed__, Mat_green_glow__________ , Pin_10___, StaticObstacle____________________ , DO_1_up_down_sphere_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_gap_panel__________________ , Mat_pink_pattern________ , Pin_10___, StaticObstacle____________________ , DO_1_column_up_down_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_2_moving_column_1_moving_sphere______________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_MarbleBeige0046_____ , Pin_10___, StaticObstacle____________________ , DO_2_moving_cone________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_arrow_shape________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_1_up_down_sphere_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_pink_pattern________ , Pin_10___, StaticObstacle____________________ , DO_2_moving_sphere_1_moving_cone________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_3_up_down_sphere_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_gap_panel__________________ , Mat_blue_tile_pattern___ , Pin_10___, StaticObstacle____________________ , DO_1_up_down_sphere_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_2_rotating_hammer____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_3_column_up_down_____________________________ ,orange_gradient_with_colar___)
           }),
           new SectionGroupDef("alley_s_path_with_base_reversed - alley_gap_panel alternate - dynamci 2 ",
                                difficulty_group_3,
               new SectionDef[] {       
                                new SectionDef(alley_s_path_with_base_reversed__, Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_1_column_up_down_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_gap_panel__________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_1_column_up_down_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_MarbleBeige0046_____ , Pin_10___, StaticObstacle____________________ , DO_4_column_up_down_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_green_tile_pattern__ , Pin_10___, StaticObstacle____________________ , DO_2_moving_column______________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_arrow_shape________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_1_column_up_down_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_blue_pattern________ , Pin_10___, StaticObstacle____________________ , DO_2_moving_ramp_1_moving_column________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_1_moving_column_1_moving_sphere_1_moving_cone , orange_gradient_with_colar___),
                                new SectionDef(alley_gap_panel__________________ , Mat_red_wood____________ , Pin_10___, StaticObstacle____________________ , DO_1_up_down_sphere_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_2_moving_sphere_1_moving_cone________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_pink_pattern________ , Pin_10___, StaticObstacle____________________ , DO_2_rotating_hammer____________________________ ,orange_gradient_with_colar___)
           }),
           new SectionGroupDef("alley_curve_base_in_middle - alley_gap_panel alternate - dynamic 1 ",
                                difficulty_group_3,
               new SectionDef[] {       
                                new SectionDef(alley_curve_base_in_middle_______, Mat_blue_pattern________ , Pin_10___, StaticObstacle____________________ , DO_1_column_up_down_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_gap_panel__________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_1_up_down_sphere_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_blue_cloud__________ , Pin_10___, StaticObstacle____________________ , DO_2_rotating_hammer____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_arrow_shape________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_1_column_up_down_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_green_tile_pattern__ , Pin_10___, StaticObstacle____________________ , DO_3_column_up_down_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_gap_panel__________________ , Mat_blue_cloud__________ , Pin_10___, StaticObstacle____________________ , DO_1_column_up_down_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_with_hole__________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_1_up_down_sphere_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_glowblock_yellow____ , Pin_10___, StaticObstacle____________________ , DO_2_moving_cone_1_moving_sphere________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_yellow_pattern______ , Pin_10___, StaticObstacle____________________ , DO_2_moving_sphere_1_moving_cone________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_arrow_shape________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_1_up_down_sphere_____________________________ ,orange_gradient_with_colar___)
           }),
           new SectionGroupDef("alley_curve_base_in_middle - alley_gap_panel alternate - dynamic 2 ",
                                difficulty_group_3,
               new SectionDef[] {       
                                new SectionDef(alley_curve_base_in_middle_______, Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_1_column_up_down_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_gap_panel__________________ , Mat_blue_pattern________ , Pin_10___, StaticObstacle____________________ , DO_1_up_down_sphere_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_green_glow__________ , Pin_10___, StaticObstacle____________________ , DO_2_moving_cone_1_moving_sphere________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_arrow_shape________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_1_column_up_down_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_glowblock_green_____ , Pin_10___, StaticObstacle____________________ , DO_2_moving_ramp_1_moving_column________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_gap_panel__________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_1_column_up_down_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_with_hole__________________ , Mat_pink_pattern________ , Pin_10___, StaticObstacle____________________ , DO_1_up_down_sphere_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_2_rotating_hammer____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_blue_cloud__________ , Pin_10___, StaticObstacle____________________ , DO_2_moving_column______________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_arrow_shape________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_1_up_down_sphere_____________________________ ,orange_gradient_with_colar___)
           }),
           new SectionGroupDef("alley_narrow - alley_jump_zig_zag alternate - dynamic 1 ",
                                difficulty_group_3,
               new SectionDef[] {       
                                new SectionDef(alley_narrow_____________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_2_moving_cone________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_arrow_shape________________ , Mat_yellow_pattern______ , Pin_10___, StaticObstacle____________________ , DO_1_column_up_down_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_gap_panel__________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_1_up_down_sphere_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_brown_glow__________ , Pin_10___, StaticObstacle____________________ , DO_2_rotating_hammer____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_4_up_down_sphere_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_s_path_with_base_reversed__, Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_1_column_up_down_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_with_hole__________________ , Mat_pink_pattern________ , Pin_10___, StaticObstacle____________________ , DO_1_column_up_down_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_jump_zig_zag_______________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_1_column_up_down_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_Grass0003_1_________ , Pin_10___, StaticObstacle____________________ , DO_2_moving_ramp________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_gap_panel__________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_1_up_down_sphere_____________________________ ,orange_gradient_with_colar___)
           }),
           new SectionGroupDef("alley_narrow - alley_jump_zig_zag alternate - dynamic 2 ",
                                difficulty_group_3,
               new SectionDef[] {       
                                new SectionDef(alley_narrow_____________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_3_up_down_sphere_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_arrow_shape________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_1_column_up_down_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_gap_panel__________________ , Mat_green_tile_pattern__ , Pin_10___, StaticObstacle____________________ , DO_1_up_down_sphere_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_2_moving_sphere_1_moving_cone________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_normal_____________________ , Mat_brown_glow__________ , Pin_10___, StaticObstacle____________________ , DO_2_rotating_hammer____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_s_path_with_base_reversed__, Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_1_column_up_down_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_with_hole__________________ , Mat_red_wood____________ , Pin_10___, StaticObstacle____________________ , DO_1_up_down_sphere_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_jump_zig_zag_______________ , Mat_Grass0003_1_________ , Pin_10___, StaticObstacle____________________ , DO_1_column_up_down_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_2_moving_column_1_moving_sphere______________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_gap_panel__________________ , Mat_pink_pattern________ , Pin_10___, StaticObstacle____________________ , DO_1_column_up_down_____________________________ ,orange_gradient_with_colar___)
           }),
           new SectionGroupDef("alley_jump_zig_zag - alley_with_hole alternate - dynamic 1 ",
                                difficulty_group_3,
               new SectionDef[] {       
                                new SectionDef(alley_normal_____________________ , Mat_red_wood____________ , Pin_10___, StaticObstacle____________________ , DO_2_moving_cone________________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_jump_zig_zag_______________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_1_column_up_down_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_3_up_down_sphere_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_with_hole__________________ , Mat_green_glow__________ , Pin_10___, StaticObstacle____________________ , DO_1_column_up_down_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_arrow_shape________________ , Mat_blue_tile_pattern___ , Pin_10___, StaticObstacle____________________ , DO_1_up_down_sphere_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_gap_panel__________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_1_column_up_down_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_with_hole__________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_1_up_down_sphere_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_MarbleBeige0046_____ , Pin_10___, StaticObstacle____________________ , DO_2_rotating_hammer____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_gap_panel__________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_1_column_up_down_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_arrow_shape________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_1_up_down_sphere_____________________________ ,orange_gradient_with_colar___)
           }),
           new SectionGroupDef("alley_jump_zig_zag - alley_with_hole alternate - dynamic 2",
                                difficulty_group_3,
               new SectionDef[] {       
                                new SectionDef(alley_normal_____________________ , Mat_blue_pattern________ , Pin_10___, StaticObstacle____________________ , DO_4_up_down_sphere_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_jump_zig_zag_______________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_1_up_down_sphere_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_2_rotating_hammer____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_with_hole__________________ , Mat_pink_pattern________ , Pin_10___, StaticObstacle____________________ , DO_1_up_down_sphere_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_arrow_shape________________ , Mat_red_wood____________ , Pin_10___, StaticObstacle____________________ , DO_1_column_up_down_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_gap_panel__________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_1_up_down_sphere_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_with_hole__________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_1_column_up_down_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_glowblock_green_____ , Pin_10___, StaticObstacle____________________ , DO_4_column_up_down_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_gap_panel__________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_1_up_down_sphere_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_arrow_shape________________ , Mat_green_glow__________ , Pin_10___, StaticObstacle____________________ , DO_1_column_up_down_____________________________ ,orange_gradient_with_colar___)
           }),
           new SectionGroupDef("alley_arrow_shape - alley_s_path_with_base alternate - dynamic 1",
                                difficulty_group_3,
               new SectionDef[] {       
                                new SectionDef(alley_arrow_shape________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_1_up_down_sphere_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_s_path______________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_1_column_up_down_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_with_hole__________________ , Mat_Grass0003_1_________ , Pin_10___, StaticObstacle____________________ , DO_1_up_down_sphere_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_2_rotating_hammer____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_s_path_with_base___________ , Mat_green_glow__________ , Pin_10___, StaticObstacle____________________ , DO_1_column_up_down_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_MarbleBeige0046_____ , Pin_10___, StaticObstacle____________________ , DO_3_up_down_sphere_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_with_hole__________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_1_up_down_sphere_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_gap_panel__________________ , Mat_pink_pattern________ , Pin_10___, StaticObstacle____________________ , DO_1_column_up_down_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_glowblock_yellow____ , Pin_10___, StaticObstacle____________________ , DO_3_rotating_hammer____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_arrow_shape________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_1_column_up_down_____________________________ ,orange_gradient_with_colar___)
           }),
           new SectionGroupDef("alley_arrow_shape - alley_s_path_with_base alternate -  dynamic 2",
                                difficulty_group_3,
               new SectionDef[] {       
                                new SectionDef(alley_arrow_shape________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_1_up_down_sphere_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_s_path______________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_1_column_up_down_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_with_hole__________________ , Mat_blue_cloud__________ , Pin_10___, StaticObstacle____________________ , DO_1_up_down_sphere_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_2_moving_column_1_moving_sphere______________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_s_path_with_base___________ , Mat_blue_pattern________ , Pin_10___, StaticObstacle____________________ , DO_1_column_up_down_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_2_rotating_hammer____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_with_hole__________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_1_up_down_sphere_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_gap_panel__________________ , Mat_glowblock_yellow____ , Pin_10___, StaticObstacle____________________ , DO_1_column_up_down_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_narrow_____________________ , Mat_Default_____________ , Pin_10___, StaticObstacle____________________ , DO_4_column_up_down_____________________________ ,orange_gradient_with_colar___),
                                new SectionDef(alley_arrow_shape________________ , Mat_green_glow__________ , Pin_10___, StaticObstacle____________________ , DO_1_up_down_sphere_____________________________ ,orange_gradient_with_colar___)
           })
        };
        
        /// <summary>
        /// Does nothing. Cache setup happens in InitFromEditor, which Start and both build entry
        /// points call.
        /// </summary>
        public AlleyGroupGenerator()
        {
        }

        /// <summary>
        /// Deletes the previous generated root and makes a fresh empty one. The old root is found
        /// through the "AllLevels" tag, and GameObject.FindWithTag returns at most one active
        /// object, so only one such object is removed per call.
        /// </summary>
        private Transform recreateTopLevelObject()
        {
            // find a parent object and delete it
            GameObject targetedParent = GameObject.FindWithTag("AllLevels");
            if (targetedParent != null)
            {
                // DestroyImmediate removes the old tree at once rather than at the end of the
                // frame, and unlike Destroy it also works in edit mode. The old and new roots
                // therefore never coexist.
                DestroyImmediate(targetedParent);
            }

            // recreate
            m_parentObject = new GameObject(m_parentObjectName);
            // The tag is what the next call uses to find and delete this root. Unity throws if
            // "AllLevels" is not defined in the project's tag list.
            m_parentObject.tag = "AllLevels";

            return m_parentObject.transform;
        }

        /// <summary>
        /// Maps a difficulty label back to its group number. For example, "Harder" returns
        /// GroupHard. Any other string, including a differently cased "easy", falls through to
        /// GroupEasy.
        /// </summary>
        public int getGroupNumFromString(string groupName)
        {
            if (groupName == difficulty_group_1)
                return App.Constants.GroupEasy;
            if (groupName == difficulty_group_2)
                return App.Constants.GroupHard;
            if (groupName == difficulty_group_3)
                return App.Constants.GroupChallenging;
            
            return App.Constants.GroupEasy;
        }
        
        /// <summary>
        /// Picks the table for a group number. Any number other than the three known constants
        /// yields the Easy table, so out-of-range input never returns null.
        /// </summary>
        private SectionGroupDef[] getSecttionGroup(int group)
        {
            if (group == App.Constants.GroupEasy)
                return m_sectionGroup1;
            if (group == App.Constants.GroupHard)
                return m_sectionGroup2;
            if (group == App.Constants.GroupChallenging)
                return m_sectionGroup3;

            return m_sectionGroup1;

        }
        /// <summary>
        /// Returns a fixed constant rather than counting the tables. Adding a fourth table would
        /// also require changing that constant and getSecttionGroup.
        /// </summary>
        public int getNumberGroups()
        {
            return App.Constants.MaxDifficultyGroup;
        }
        /// <summary>
        /// Counts levels in the chosen table: 10 for Easy and 20 each for Harder and Challenging.
        /// An unknown group reports the Easy count, the same as getSecttionGroup.
        /// </summary>
        public int getNumberLevels(int group)
        {
            return getSecttionGroup(group).Length;
        }

        /// <summary>
        /// Takes a 1-based level. For example, level 3 reads index 2. A level below 1 or above the
        /// table length returns "Invalid Group".
        /// </summary>
        public string getGroupName(int group, int level)
        {
            // Returns the difficulty label stored in the entry, which is identical across one
            // table, not the per-level descriptive name.
            SectionGroupDef[] sectionGroups = getSecttionGroup(group);
            if (level >= 1 && level <= sectionGroups.Length)
                return sectionGroups[level-1].groupName;

            return "Invalid Group";
         }

        /// <summary>
        /// Builds a single level without deleting the existing root. Unlike getGroupName, i is
        /// 0-based. An out-of-range i is clamped to the last level: in a 20-level table, i = 25 or
        /// i = -1 both build index 19. A null topLevel leaves the level unparented.
        /// </summary>
        public AlleySectionGroup CreateSectionGroup(int group, int i, Transform topLevel, bool hideObjects)
        {
            SectionGroupDef[] sectionGroups = getSecttionGroup(group);
            // Runs after the table is chosen but before anything is built. Every prefab lookup
            // reads the arrays it fills, and they are null until some call to it.
            InitFromEditor();
            if (i >= sectionGroups.Length || i < 0)
            {
                i = sectionGroups.Length-1;
            }
            // The returned level is not deactivated here, unlike in CreateOneDifficultyGroup. It
            // stays active as instantiated.
            return CreateOneSectionGroupDef(sectionGroups, i, topLevel, m_alleySectionGroupPrefab, m_alleySectionPrefab, hideObjects);
        }
        /// <summary>
        /// Rebuilds all three difficulty tables under a new root and returns that root.
        /// activeSectionGroup is 1-based and applied within each table. For example, 3 keeps the
        /// third Easy, third Harder and third Challenging levels active and deactivates the rest,
        /// while 0 deactivates all.
        /// </summary>
        public GameObject GenerateAllAlleyGroup(bool hideObjects, int activeSectionGroup)
        {
            InitFromEditor();
            // Creating the root deletes the previous one first, so earlier generated levels are
            // gone before the new ones are built.
            Transform topLevel = recreateTopLevelObject();
            // All three tables go under the same root in table order, Easy then Harder then
            // Challenging. Level object names restart at "1_" for each table, so names repeat
            // across difficulties.
            CreateOneDifficultyGroup(m_sectionGroup1, topLevel, hideObjects, activeSectionGroup);
            CreateOneDifficultyGroup(m_sectionGroup2, topLevel, hideObjects, activeSectionGroup);
            CreateOneDifficultyGroup(m_sectionGroup3, topLevel, hideObjects, activeSectionGroup);
            return topLevel.gameObject;
        }

        private void CreateOneDifficultyGroup(SectionGroupDef[] sectionGroups, Transform topLevel, bool hideObjects, int activeSectionGroup)
        {

            // i is the 0-based level index. The active check and the name below both use i + 1 so
            // they match the 1-based numbering of getGroupName.
            for (int i = 0; i < sectionGroups.Length; ++i)
            {
                // CreateOneSectionGroupDef already names the level. The naming line after the
                // active check reassigns the same string.
                AlleySectionGroup alleySectionGroup = CreateOneSectionGroupDef(sectionGroups, i, topLevel, m_alleySectionGroupPrefab, m_alleySectionPrefab, hideObjects);
                // Only the level whose 1-based number equals activeSectionGroup stays active.
                // Inactive levels stay in the scene and can be switched on later with SetActive.
                if (activeSectionGroup != i + 1)
                {
                    alleySectionGroup.gameObject.SetActive(false);
                }

                // name the section group
                alleySectionGroup.gameObject.name = (i + 1).ToString() + "_" + Constants.AlleyGroupPrefix + "_" + sectionGroups[i].name;
            }
        }

        /// <summary>
        /// Measures a section's length as the z distance between the alley template's
        /// "start_connection" and "end_connection" children. For example, start at z = 0 and end at
        /// z = -12 give 12. Math.Abs makes the sign and order irrelevant. World positions are used,
        /// so a rotated template changes the result.
        /// </summary>
        private float getAlleyLength(Transform alleyPrefab, string alleyName)
        {
            // Transform.Find with a plain name only searches direct children, so these anchors
            // must sit directly under the template.
            Transform start = alleyPrefab.Find("start_connection");
            Transform end = alleyPrefab.Find("end_connection");

            if ( (null == start) || (null == end) )
            {
                Debug.Log("WARNING: Alley : " + alleyName + "  has no start_connection or end_connection");
                // Without both anchors the next section is spaced by the inspector value
                // m_alleyInterval instead of by a measured length.
                return m_alleyInterval;
            }

            return Mathf.Abs(end.position.z - start.position.z);
        }

        private string getRandomPinColor()
        {
            // The pool size is read on every call, so entries added to m_pinMats are picked up
            // without other changes.
            int nPinMatCount = m_pinMats.Length;
            int nColorIndex = Random.Range(0, nPinMatCount);
            return m_pinMats[nColorIndex];
        }

        /// <summary>
        /// Builds one level: a group instance from sectionGroupPrefab, then one section per
        /// SectionDef laid end to end along negative z. levelIdx is the 0-based index into
        /// sectionGroups.
        /// </summary>
        private AlleySectionGroup CreateOneSectionGroupDef(SectionGroupDef[] sectionGroups, int levelIdx, Transform topLevelObj, Transform sectionGroupPrefab, Transform alleySectionPrefab, bool hideObjects)
        {
            // Computed up front but applied only after all sections exist. It uses the same format
            // as CreateOneDifficultyGroup, "<levelIdx + 1>_AGroup_<name>".
            string sgName = (levelIdx + 1).ToString() + "_" + Constants.AlleyGroupPrefix + "_" + sectionGroups[levelIdx].name;
            // Instantiated without a parent and then reparented. SetParent with one argument keeps
            // the world position, so the level sits wherever the group template's own position
            // places it.
            Transform alleySectionGroup = Object.Instantiate<Transform>(sectionGroupPrefab);
            if (null != topLevelObj)
            {
                alleySectionGroup.SetParent(topLevelObj);
            }

            // The entry is read by index without a range check, so callers must pass a valid
            // levelIdx. CreateSectionGroup clamps it, and CreateOneDifficultyGroup loops within
            // bounds.
            SectionGroupDef sgDef = sectionGroups[levelIdx];
            // Running z position of the next section. It starts at the world origin and drops by
            // each alley's length. For example, alley lengths 10 and 12 place three sections at z
            // = 0, -10 and -22.
            Vector3 sectionGroupPos = new Vector3(0.0f, 0.0f, 0.0f);
            // One AlleySection per SectionDef, in table order. The order decides position along
            // the track and which section is treated as the start.
            for (int i = 0; i < sgDef.sections.Length; ++i)
            {
                // The 1-based section number and the alley name make the object name. For example,
                // index 0 with alley_normal gives "ASection1_alley_normal".
                string sectionName = Constants.AlleySectionPrefix + (i + 1) + "_" + sgDef.sections[i].alley_name;
               
                
                // The position given here is a world position, and the new section is parented to
                // the level. The section's own children, including the placeholder alley and pin
                // set, come from the section template.
                var alleySection = Object.Instantiate<Transform>(alleySectionPrefab, sectionGroupPos, Quaternion.identity, alleySectionGroup);
                // The section template must carry AlleySection. Every later step on this section
                // writes to or reads from this component.
                AlleySection tmpScript = alleySection.gameObject.GetComponent<AlleySection>();
                // The random pick ignores the table's pin_color_name completely. With
                // m_randomPinColor off, the table value is copied as is.
                if (m_randomPinColor)
                {
                    tmpScript.pinColorName = getRandomPinColor();
                }
                else
                {
                    tmpScript.pinColorName = sgDef.sections[i].pin_color_name;
                }

                // create alley
                Transform alleyPrefab = getAlleyPrefab(sgDef.sections[i].alley_name);
                // Replaces the section's placeholder alley with an instance of the resolved
                // template. The returned instance is where the anchor groups are later removed
                // from.
                Transform alley = createAlley(alleySection, alleyPrefab, sgDef.sections[i].alleyMat_name);
                // The length is measured on the template, not the instance. It is subtracted after
                // this section is placed, so it only moves the next section.
                sectionGroupPos.z -= getAlleyLength(alleyPrefab, sgDef.sections[i].alley_name);
                // create pin set and add to alley
                createPinSet(sgDef.sections[i].pinSet_name, alleySection, alleyPrefab);

                // remove unused group
                removeChildObject(alley, "PinLocations");

                // create static Obstacle
                Transform sObstaclePrefab = getSObstaclePrefab(sgDef.sections[i].staticObstacle_name);
                // A null result means the table used the "StaticObstacle" marker or a name with no
                // template. Either way the section gets no static obstacle.
                if (null != sObstaclePrefab)
                {
                    // The anchor is looked up on the alley template, and the obstacle goes under
                    // the section's "StaticObstacles" child. A missing anchor group or child makes
                    // createObstacle place nothing.
                    createObstacle(alleySection, sObstaclePrefab, alleyPrefab, "StaticObstacles", "StaticObstacleLocations");
                }

                // create dynamic obstacle
                Transform dObstaclePrefab = getDObstaclePrefab(sgDef.sections[i].dynamicObstacle_name);
                // Same rule as for static obstacles. The "DynamicObstacle" marker or an unknown
                // name leaves the section without a dynamic obstacle.
                if (null != dObstaclePrefab)
                {
                    // Placed under the section's "DynamicObstacles" child, at the alley template's
                    // matching anchor under "DynamicObstacleLocations".
                    createObstacle(alleySection, dObstaclePrefab, alleyPrefab, "DynamicObstacles", "DynamicObstacleLocations");
                }

                // remove unused group
                removeChildObject(alley, "StaticObstacleLocations");
                // The anchor groups are deleted from the instance only. Placement reads anchors
                // from the template, so later sections built from the same template still find
                // them.
                removeChildObject(alley, "DynamicObstacleLocations");

                // Called only once the alley, pin set and obstacles are in place and the anchor
                // groups are gone, so the section's children are final when it runs.
                tmpScript.updateMembers();
                
                // Renamed after the build, replacing the clone name Unity assigns on Instantiate.
                alleySection.gameObject.name = sectionName;

                // Receives the 0-based section index, so it can treat the first section
                // differently from the rest.
                extraSetupForAlleySectionGroup(i, alleySectionGroup, tmpScript, hideObjects);
            }

            // Applied after the loop so the level's name is set only once it is fully populated.
            alleySectionGroup.gameObject.name = sgName;

            // Returns the AlleySectionGroup component of the new level. GetComponent gives null if
            // the group template lacks it.
            return alleySectionGroup.gameObject.GetComponent<AlleySectionGroup>();
        }
        /// <summary>
        /// Deletes a direct child with the given name immediately, or does nothing when there is
        /// none. Transform.Find with a plain name only looks one level down.
        /// </summary>
        private void removeChildObject(Transform parent, string childName)
        {
            Transform child = parent.Find(childName);
            if (null != child)
            {
                DestroyImmediate(child.gameObject);
            }
        }
        /// <summary>
        /// Applies per-section setup that depends on position in the level. Only the first section
        /// is exempt from obstacle hiding, and only the first is wired as the level's start.
        /// </summary>
        private void extraSetupForAlleySectionGroup(int i, Transform alleyGroup, AlleySection alleySection, bool hideObjects)
        {
            // With hideObjects set, every section after the first gets m_hideObstacle. Section 0
            // is never flagged.
            if (i > 0 && hideObjects)
            {
                alleySection.m_hideObstacle = true;
            }

            // The first section's alley becomes the level's startAlley, and the first BoxCollider
            // found within that section is disabled.
            if (i == 0)
            {
                // The placeholder Alley was destroyed with DestroyImmediate, so this search can
                // only find the newly created alley.
                Alley alley = alleySection.GetComponentInChildren<Alley>();
                alleyGroup.gameObject.GetComponent<AlleySectionGroup>().startAlley = alley.transform;
                // GetComponentInChildren checks the section object itself before its descendants
                // and returns only the first match. Any other box colliders stay enabled.
                alleySection.GetComponentInChildren<BoxCollider>().enabled = false;
            }

        }
        /// <summary>
        /// Needs the section to contain a placeholder Alley, which is destroyed immediately so the
        /// later GetComponentInChildren&lt;Alley&gt; call finds only the new one. A section without
        /// an Alley fails at this first line.
        /// </summary>
        private Transform createAlley(Transform parent, Transform alleyPrefab, string alleyMatName)
        {
            // remove alley from default
            DestroyImmediate(parent.gameObject.GetComponentInChildren<Alley>().gameObject);

            // create Alley
            Transform theAlley = Object.Instantiate<Transform>(alleyPrefab, new Vector3(0, 0, 0), Quaternion.identity, parent);
            // Instantiate placed the alley at world origin. Resetting the local position puts it
            // at the section's own origin instead, where the section was positioned along z.
            theAlley.localPosition = new Vector3(0, 0, 0);
            // Drops the "(Clone)" suffix Unity adds, so the instance carries the template's exact
            // name.
            theAlley.gameObject.name = alleyPrefab.name;

            // set Material
            Material alleyMat = getAlleyMaterial(alleyMatName);
            // A null material means no name matched, or the random pool was used with no result.
            // The alley then keeps whatever material its template had.
            if (null != alleyMat)
            {
                // Applying the material is delegated to the Alley component of the new instance.
                theAlley.GetComponent<Alley>().setMaterial(alleyMat);
            }
          
            return theAlley;
        }
        /// <summary>
        /// Returns a random entry when m_randomAlleyColor is on. Otherwise it returns the first
        /// material whose name equals matName exactly, or null when none does.
        /// </summary>
        private Material getAlleyMaterial(string matName)
        {
            if (m_randomAlleyColor)
            {
                // The int overload of Random.Range excludes the upper bound, so with five
                // materials the index is 0 to 4.
                int nAlleyMatIndex = Random.Range(0, m_alleyMats.Length);
                return m_alleyMats[nAlleyMatIndex];
            }
            else
            {
                for (int i = 0; i < m_alleyMats.Length; ++i)
                {
                    if (m_alleyMats[i].name == matName)
                    {
                        return m_alleyMats[i];
                    }

                }
            }
            return null;
        }


        /// <summary>
        /// Resolves the pin set template, removes the section's placeholder pin set, and
        /// instantiates the chosen set at the alley template's matching anchor. getPinSetPrefab
        /// already substitutes Pin_10 for an unknown template name, but the anchor check below is
        /// independent of that.
        /// </summary>
        private Transform createPinSet(string pinSetName, Transform parent, Transform alleyPrefab)
        {
            // get pin prefab
            Transform pinSetPrefab = getPinSetPrefab(pinSetName);

            // remove pin set from default
            DestroyImmediate(parent.GetComponentInChildren<PinSet>().gameObject);

            Vector3 thePos;
            // If the alley has no anchor named after the pin set, both the template and the
            // position switch to Pin_10. For example, Pin_curve on an alley lacking a "Pin_curve"
            // anchor yields a Pin_10 set at the "Pin_10" anchor.
            if (!getPinSetLocation(alleyPrefab, pinSetName, out thePos))
            {
                pinSetPrefab = getPinSetPrefab(Constants.DefaultPinSet);
                // The second lookup's result is not checked. If the alley has no Pin_10 anchor
                // either, the position stays at zero, because getPinSetLocation outputs a zero
                // vector on failure.
                getPinSetLocation(alleyPrefab, Constants.DefaultPinSet, out thePos);
                Debug.Log("\t\tUse default Pin_10 in alley " + alleyPrefab.name);
            }

            // Instantiated at world origin and then given the anchor's local position. The anchor
            // position was read relative to "PinLocations" and is applied relative to the section.
            Transform thePinSet = Object.Instantiate<Transform>(pinSetPrefab, new Vector3(0, 0, 0), Quaternion.identity, parent);
            thePinSet.localPosition = thePos;
            // Uses the template name, dropping Unity's "(Clone)" suffix.
            thePinSet.gameObject.name = pinSetPrefab.name;

            return thePinSet;
        }
        /// <summary>
        /// Searches the direct children of the alley template's "PinLocations" for one named
        /// pinSetName and outputs its local position. It returns false, with a zero vector, when
        /// there is no match. The first matching child wins if names repeat.
        /// </summary>
        private bool getPinSetLocation(Transform alleyPrefab, string pinSetName, out Vector3 location)
        {
            Transform locations = alleyPrefab.Find("PinLocations");
            Vector3 loc = new Vector3(0.0f, 0.0f, 0.0f);
            bool result = false;
            // Requires a "PinLocations" child on the template, since the loop enumerates it
            // directly.
            foreach (Transform pinSetPos in locations)
            {
                if (pinSetPos.gameObject.name == pinSetName)
                {
                    loc = pinSetPos.localPosition;
                    result = true;
                    break;
                }
            }
            location = loc;

            // Reports each miss in the log, so a single fallback also logs this line before
            // createPinSet's own message.
            if (!result)
            {
                Debug.Log("\t\tCan not find position " + pinSetName + " in alley " + alleyPrefab.name);
            }
            return result;
        }

        /// <summary>
        /// Places one obstacle template in a named child group of the section, at a named anchor of
        /// the alley template. It returns null without placing anything when the alley has no
        /// anchor group or the section lacks the target group.
        /// </summary>
        private Transform createObstacle(Transform alleySection, Transform obstaclePrefab, Transform alleyPrefab, string obstacleGroupName, string obstacleTypeLocation)
        {
            // A missing anchor group is a normal outcome: the obstacle is skipped and no warning
            // is logged.
            Transform toFindPoints = alleyPrefab.Find(obstacleTypeLocation);
            if (null == toFindPoints)
            {
                return null;
            }

            Vector3 thePoint = new Vector3(0.0f, 0.0f, 0.0f);
            bool isPointFound = false;
            // Prefers the anchor whose name equals the template name. For example, "SO_3_ramp"
            // uses the "SO_3_ramp" anchor if it exists.
            foreach (Transform ptr in toFindPoints)
            {
                if (ptr.gameObject.name == obstaclePrefab.name)
                {
                    thePoint = ptr.localPosition;
                    isPointFound = true;
                    break;
                }
            }

            if (!isPointFound)
            {
                // Without a same-named anchor, the group's first child is used, so that group
                // needs at least one anchor.
                thePoint = toFindPoints.GetChild(0).localPosition;
            }

            // The obstacle container is searched on the section instance, not on the alley. It
            // must be a direct child of the section.
            Transform groupParent = alleySection.Find(obstacleGroupName);
            if (null == groupParent)
            {
                return null;
            }

            Transform theObstacles = Object.Instantiate<Transform>(obstaclePrefab, new Vector3(0, 0, 0), Quaternion.identity, groupParent);
            // The anchor position is relative to its anchor group and is applied relative to the
            // section's obstacle group. The two groups must share a frame for the obstacle to land
            // where the anchor is.
            theObstacles.localPosition = thePoint;
            theObstacles.gameObject.name = obstaclePrefab.name;
            return theObstacles;
        }

        // ==========================================
        private Transform getAlleyPrefab(string name)
        {
            // Linear search of the cached alley templates by exact GameObject name. The first
            // match wins.
            for (int i = 0; i < m_alleyPrefabs.Length; ++i)
            {
                if (m_alleyPrefabs[i].gameObject.name == name)
                {
                    return m_alleyPrefabs[i].transform;
                }
            }

            // On a miss, the search repeats for alley_narrow and logs a warning. If that template
            // is also absent, null is returned and createAlley fails when instantiating it.
            Debug.Log("\t\tWARNING -- Could not find Alley name: " + name + " - Use alley_narrow");
            for (int i = 0; i < m_alleyPrefabs.Length; ++i)
            {
                if (m_alleyPrefabs[i].gameObject.name == alley_narrow_____________________)
                {
                    return m_alleyPrefabs[i].transform;
                }
            }

            return null;
        }

        private Transform getPinSetPrefab(string name)
        {
            // Linear search of cached pin set templates by exact name. The first match wins.
            for (int i = 0; i < m_pinSetPrefabs.Length; ++i)
            {
                if (m_pinSetPrefabs[i].gameObject.name == name)
                {
                    return m_pinSetPrefabs[i].transform;
                }
            }

            // Falls back to the Pin_10 template with a warning, and returns null only if that is
            // missing too.
            Debug.Log("\t\tWARNING -- Could not find pinSet name: " + name + " - Use Pin_10");
            for (int i = 0; i < m_pinSetPrefabs.Length; ++i)
            {
                if (m_pinSetPrefabs[i].gameObject.name == Pin_10___)
                {
                    return m_pinSetPrefabs[i].transform;
                }
            }

            return null;
        }
        private Transform getSObstaclePrefab(string name)
        {
            // Exact-name search of the static obstacle templates. No fallback template is chosen,
            // so a miss means no static obstacle.
            for (int i = 0; i < m_SObstaclePrefabs.Length; ++i)
            {
                if (m_SObstaclePrefabs[i].gameObject.name == name)
                {
                    return m_SObstaclePrefabs[i].transform;
                }
            }

            // Staying silent for the "StaticObstacle" marker keeps the common no-obstacle case out
            // of the log. Only unexpected names are reported.
            if (name != StaticObstacle____________________)
            {
                Debug.Log("\t\tWARNING -- Could not find static obstacle name: " + name);
            }

            return null;
        }

        private Transform getDObstaclePrefab(string name)
        {
            // Exact-name search of the dynamic obstacle templates. A miss returns null and the
            // section gets no dynamic obstacle.
            for (int i = 0; i < m_DObstaclePrefabs.Length; ++i)
            {
                if (m_DObstaclePrefabs[i].gameObject.name == name)
                {
                    return m_DObstaclePrefabs[i].transform;
                }
            }
            // The "DynamicObstacle" marker is expected to miss, so no warning is logged for it.
            if (name != DynamicObstacle_________________________________)
            {
                Debug.Log("\t\tWARNING -- Could not find dynamic obstacle name: " + name);
            }

            return null;
        }

        /// <summary>
        /// Refills all four template caches from the inspector parents on every call. This way,
        /// changes to the templates between builds are seen.
        /// </summary>
        private void InitFromEditor()
        {
            // GetComponentsInChildren without includeInactive skips inactive objects and includes
            // the parent itself if it carries the component. Inactive templates therefore cannot
            // be found by name.
            m_alleyPrefabs = m_alleys.GetComponentsInChildren<Alley>();
            // Compares the found count with the number of direct children. Any child without the
            // component, or a nested match, also changes the count, even though the message only
            // mentions disabled alleys.
            if (m_alleyPrefabs.Length != m_alleys.childCount)
            {
                Debug.Log(" -- WARNING -- There are some disabled alleys");
            }

            // Same caching rule for pin sets. Only active PinSet components count.
            m_pinSetPrefabs = m_pinSets.GetComponentsInChildren<PinSet>();
            if (m_pinSetPrefabs.Length != m_pinSets.childCount)
            {
                Debug.Log(" -- WARNING -- There are some disabled pinSets");
            }

            // Dynamic and static obstacle templates are both cached as ObstaclesGroup components,
            // separated only by which parent they sit under.
            m_DObstaclePrefabs = m_dynamicObstacles.GetComponentsInChildren<ObstaclesGroup>();
            if (m_DObstaclePrefabs.Length != m_dynamicObstacles.childCount)
            {
                Debug.Log(" -- WARNING -- There are some disabled dynamic obstacles");
            }

            m_SObstaclePrefabs = m_staticObstacles.GetComponentsInChildren<ObstaclesGroup>();
            if (m_SObstaclePrefabs.Length != m_staticObstacles.childCount)
            {
                Debug.Log(" -- WARNING -- There are some disabled static obstacles");
            }
        }
        /// <summary>
        /// Unity calls Start once before the component's first frame. This fills the caches so
        /// PrintObjectNames and the lookups work in play mode without a build call first.
        /// </summary>
        void Start()
        {
            InitFromEditor();
        }

        /// <summary>
        /// Logs the cached template names and each alley template's anchor names as six separate
        /// messages. It relies on the caches filled by an earlier InitFromEditor call and does not
        /// refresh them itself.
        /// </summary>
        public void PrintObjectNames()
        {
            StringBuilder outStr = new StringBuilder();

            // Names are padded on the right with this character up to a per-block width.
            const char outFillChar = '_';
            // The column width is reassigned before each block, so padding differs between blocks.
            int nObjLength;
            bool bAddPadding = true; // definition to do a "formating" in the display on the Editor
            int nPadLen;
            string objectName;
            // === print Dynamic Obstacle
            outStr.Append("Dynamic Obstacle\n");

            // The width is the length of the longest dynamic obstacle name, which is 48
            // characters. For example, "DO_2_moving_cone" (16 characters) gets 32 underscores.
            nObjLength = DO_1_moving_column_1_moving_sphere_1_moving_cone.Length;
            
            for (int i = 0; i < m_DObstaclePrefabs.Length; ++i)
            {
                objectName = m_DObstaclePrefabs[i].name;
                outStr.Append(objectName);

                if (bAddPadding)
                {
                    nPadLen = nObjLength - objectName.Length;
                    outStr.Append(outFillChar, nPadLen);
                }

                outStr.Append("\n");
            }
            // MonoBehaviour.print writes the builder's text to the Unity console as one message.
            print(outStr);

            // === print Static Obstacle
            outStr.Remove(0, outStr.Length);
            outStr.Append("Static Obstacle\n");
            // nameof gives the identifier's text, trailing underscores included, not the string
            // value "StaticObstacle". That identifier's length becomes the static block's width.
            nObjLength = nameof(StaticObstacle____________________).Length;
            for (int i = 0; i < m_SObstaclePrefabs.Length; ++i)
            {
                objectName = m_SObstaclePrefabs[i].name;
                outStr.Append(objectName);

                if (bAddPadding)
                {
                    nPadLen = nObjLength - objectName.Length;
                    outStr.Append(outFillChar, nPadLen);
                }

                outStr.Append("\n");
            }
            print(outStr);

            // === print Pin sets
            outStr.Remove(0, outStr.Length);
            outStr.Append("Pin Sets\n");
            // The width is nameof(Pin_10___), the 9-character identifier. For example, "Pin_5_5"
            // (7 characters) gets 2 underscores. This width also carries into the pin set child
            // listing that follows.
            nObjLength = nameof(Pin_10___).Length;
            for (int i = 0; i < m_pinSetPrefabs.Length; ++i)
            {
                objectName = m_pinSetPrefabs[i].name;
                outStr.Append(objectName);

                if (bAddPadding)
                {
                    nPadLen = nObjLength - objectName.Length;
                    outStr.Append(outFillChar, nPadLen);
                }

                outStr.Append("\n");
            }
            print(outStr);

            // === print Alleys with static obstacles
            outStr.Remove(0, outStr.Length);
            outStr.Append("Alleys with static obstacles\n");

            Transform locations;
            // Under this heading, the direct children of each pin set template are listed first,
            // using the 9-character width from the pin set block.
            foreach (PinSet pinSet in m_pinSetPrefabs)
            {
                string tmpStr;
                outStr.Append("\tPin Sets in " + pinSet.gameObject.name + "\n");
                foreach (Transform pos in pinSet.gameObject.transform)
                {
                    outStr.Append("\t\t");
                    tmpStr = pos.gameObject.name;
                    outStr.Append(tmpStr);

                    if (bAddPadding)
                    {
                        nPadLen = nObjLength - tmpStr.Length;
                        outStr.Append(outFillChar, nPadLen);
                    }

                    outStr.Append("\n");
                }
            }
            // Resets the width to the static identifier's length before listing each alley's
            // static obstacle anchors.
            nObjLength = nameof(StaticObstacle____________________).Length;
            for (int i = 0; i < m_alleyPrefabs.Length; ++i)
            {
                outStr.Append(m_alleyPrefabs[i].name);
                outStr.Append("\n");

                // Each alley template is expected to have a "StaticObstacleLocations" child, since
                // the loop below enumerates it directly.
                locations = m_alleyPrefabs[i].transform.Find("StaticObstacleLocations");
                foreach (Transform ptr in locations)
                {
                    outStr.Append("\t");

                    objectName = ptr.gameObject.name;
                    outStr.Append(objectName);

                    if ( bAddPadding )
                    {
                        nPadLen = nObjLength - objectName.Length;
                        outStr.Append(outFillChar, nPadLen);
                    }

                    outStr.Append("\n");
                }
            }
            print(outStr);

            // === print Alleys with dynamic obstacles
            outStr.Remove(0, outStr.Length);
            outStr.Append("Alleys with dynamic obstacles\n");
            // The dynamic anchor listing uses the same 48-character width as the dynamic template
            // list.
            nObjLength = DO_1_moving_column_1_moving_sphere_1_moving_cone.Length;
            for (int i = 0; i < m_alleyPrefabs.Length; ++i)
            {
                outStr.Append(m_alleyPrefabs[i].name);
                outStr.Append("\n");
                // Each alley template is expected to have a "DynamicObstacleLocations" child for
                // this enumeration.
                locations = m_alleyPrefabs[i].transform.Find("DynamicObstacleLocations");
                foreach (Transform ptr in locations)
                {
                    outStr.Append("\t");

                    objectName = ptr.gameObject.name;
                    outStr.Append(objectName);

                    if (bAddPadding)
                    {
                        nPadLen = nObjLength - objectName.Length;
                        outStr.Append(outFillChar, nPadLen);
                    }

                    outStr.Append("\n");
                }
            }
            print(outStr);

            // === print Alleys with PinSets
            outStr.Remove(0, outStr.Length);
            outStr.Append("Alleys with PinSets\n");
            // Pin anchors use the 9-character Pin_10___ identifier width, matching the pin set
            // block.
            nObjLength = nameof(Pin_10___).Length;
            for (int i = 0; i < m_alleyPrefabs.Length; ++i)
            {
                outStr.Append(m_alleyPrefabs[i].name);
                outStr.Append("\n");

                // Lists each alley template's "PinLocations" anchors, the same children
                // createPinSet matches pin set names against.
                locations = m_alleyPrefabs[i].transform.Find("PinLocations");
                foreach (Transform ptr in locations)
                {
                    outStr.Append("\t");

                    objectName = ptr.gameObject.name;
                    outStr.Append(objectName);

                    if (bAddPadding)
                    {
                        nPadLen = nObjLength - objectName.Length;
                        outStr.Append(outFillChar, nPadLen);
                    }

                    outStr.Append("\n");
                }
            }
            print(outStr);
            // Clears the builder after the last message. It has no effect on output.
            outStr.Remove(0, outStr.Length);

        }
    }
}
