/*
 * Builds blank placeholder prefabs in code for AlleyGroupGenerator. Fill reads the generator's
 * public string constants by reflection, builds one prefab per name under a container object, and
 * stores the containers, section prefabs and materials in the generator's fields. Every shape
 * comes from the names alone: alley lengths cycle with the alley's index, pin layouts are parsed
 * from the pin-set name, and obstacle kinds are picked by substrings of the obstacle name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace Lorvanor.Bowling.Host
{
	/// <summary>
	/// The generator's prefabs as blank placeholders, named after the generator's own constants:
	/// an alley per alley name, a pin set per pin-set name, an obstacle group per obstacle name,
	/// the section group and section prefabs, and a material per alley material name.
	/// </summary>
	public static class Prefabs
	{
		/// <summary>
		/// Depth between pin rows along -z: row r sits at z = -r × 0.5.
		/// </summary>
		public const float PinRowSpacing = 0.5f;
		/// <summary>
		/// Sideways gap between neighbouring pins in a row: a row of 3 sits at x = -0.6, 0 and 0.6.
		/// </summary>
		public const float PinSpacing = 0.6f;

		/// <summary>The constants of AlleyGroupGenerator whose identifiers start with the prefix.</summary>
		public static string[] Names(string prefix)
		{
			// Only literal fields count, and each value is cast to string, so every matching
			// constant must be a string; Distinct turns two constants with the same value into one
			// name and hence one prefab.
			return typeof(AlleyGroupGenerator).GetFields(BindingFlags.Public | BindingFlags.Static)
				.Where(f => f.IsLiteral && f.Name.StartsWith(prefix))
				.Select(f => (string)f.GetRawConstantValue()).Distinct().ToArray();
		}

		/// <summary>The pin colours that the generator names.</summary>
		public static string[] PinColours()
		{
			// This selects by the constant's value, not its identifier, and has no Distinct, so a
			// colour named by two constants appears twice in PinManager's materials.
			return typeof(AlleyGroupGenerator).GetFields(BindingFlags.Public | BindingFlags.Static)
				.Where(f => f.IsLiteral && ((string)f.GetRawConstantValue()).EndsWith("_colar"))
				.Select(f => (string)f.GetRawConstantValue()).ToArray();
		}

		/// <summary>Alleys are 20, 24 or 28 long, in turn.</summary>
		public static float AlleyLength(int index) { return 20f + (index % 3) * 4f; }

		/// <summary>
		/// Index 2 gives 28, the largest length of the 20, 24, 28 cycle; Scenes places the level
		/// end trigger with it.
		/// </summary>
		public static float MaxAlleyLength { get { return AlleyLength(2); } }

		public static void Fill(AlleyGroupGenerator generator, Transform parent)
		{
			generator.m_parentObjectName = "AllLevels";
			generator.m_alleyInterval = 20f;
			generator.m_alleyMats = Names("Mat_").Select(n => new Material(n)).ToArray();

			generator.m_alleys = Container("Alleys", parent);
			string[] alleys = Names("alley_");
			// The index picks the length, so the first three alleys are 20, 24 and 28 long and a
			// fourth would be 20 again.
			for (int i = 0; i < alleys.Length; i++)
				AlleyPrefab(alleys[i], AlleyLength(i), generator.m_alleys);

			generator.m_pinSets = Container("PinSets", parent);
			foreach (string name in Names("Pin_"))
				PinSetPrefab(name, generator.m_pinSets);

			generator.m_staticObstacles = Container("StaticObstacles", parent);
			foreach (string name in Names("SO_"))
				ObstaclePrefab(name, generator.m_staticObstacles);

			generator.m_dynamicObstacles = Container("DynamicObstacles", parent);
			foreach (string name in Names("DO_"))
				ObstaclePrefab(name, generator.m_dynamicObstacles);

			GameObject group = Build.Object("AlleySectionGroup", parent, typeof(AlleySectionGroup));
			group.GetComponent<AlleySectionGroup>().startLine = Build.Object("StartLine", group.transform).transform;
			Engine.MarkPrefab(group);
			generator.m_alleySectionGroupPrefab = group.transform;

			GameObject section = Build.Object("AlleySection", parent, typeof(AlleySection));
			Build.Box(section, new Vector3(0, 1, -1.5f), new Vector3(6, 2, 3), true);
			Build.Object("alley", section.transform, typeof(Alley));
			// "PinSet" has no number parts after its first '_'-separated part, so PinSpots gives
			// it the default 1-2-3-4 triangle.
			PinSetPrefab("PinSet", section.transform);
			Build.Object(App.Constants.StaticObstaclesName, section.transform, typeof(ObstaclesGroup));
			Build.Object(App.Constants.DynamicObstaclesName, section.transform, typeof(ObstaclesGroup));
			Engine.MarkPrefab(section);
			generator.m_alleySectionPrefab = section.transform;
		}

		static Transform Container(string name, Transform parent)
		{
			GameObject go = Build.Object(name, parent);
			Engine.MarkPrefab(go);
			return go.transform;
		}

		/// <summary>
		/// An alley of the given length along -z: its points, a base tagged AlleyBase, a trigger
		/// over its length, and markers for every pin set and obstacle.
		/// </summary>
		public static GameObject AlleyPrefab(string name, float length, Transform parent)
		{
			GameObject alley = Build.Object(name, parent, typeof(Alley));
			alley.tag = App.Constants.AlleyTag;
			// Centred at -length/2 with a depth of length, the box spans the alley from z 0 to
			// -length: for 24, centre -12, ends 0 and -24.
			Build.Box(alley, new Vector3(0, 1, -length / 2), new Vector3(4, 2, length), true);
			Build.At("start_point", alley.transform, Vector3.zero);
			Build.At("end_point", alley.transform, new Vector3(0, 0, -length));
			Build.At(App.Constants.AlleyStartConnection, alley.transform, Vector3.zero);
			Build.At(App.Constants.AlleyEndConnection, alley.transform, new Vector3(0, 0, -length));
			GameObject floor = Build.Object("base", alley.transform);
			floor.tag = App.Constants.AlleyBaseTag;
			// One unit high and centred 0.4 below the origin, the floor box has its top at y 0.1
			// and its bottom at -0.9.
			Build.Box(floor, new Vector3(0, -0.4f, -length / 2), new Vector3(4, 1, length), false);
			Build.Renderer(floor, "alley_base");
			alley.GetComponent<Alley>().m_alleyBase = floor.transform;
			// Markers sit at fixed fractions of the length: on a 20 alley, static obstacles at -6,
			// dynamic ones at -9 and pin sets at -12. Every name of a group gets its own marker at
			// the same z.
			Markers(App.Constants.PinLocationsInAlley, alley.transform, Names("Pin_"), -0.6f * length);
			Markers(App.Constants.StaticObstacleLocationsInAlley, alley.transform, Names("SO_"), -0.3f * length);
			Markers(App.Constants.DynamicObstacleLocationsInAlley, alley.transform, Names("DO_"), -0.45f * length);
			return alley;
		}

		static void Markers(string group, Transform alley, IEnumerable<string> names, float z)
		{
			GameObject markers = Build.Object(group, alley);
			foreach (string name in names)
				Build.At(name, markers.transform, new Vector3(0, 0, z));
		}

		/// <summary>
		/// Ten pins in rows named by the set ("Pin_2_3_5": rows of 2, 3 and 5; "Pin_10" the
		/// triangle; "Pin_curve" an arc), and a trigger box behind them.
		/// </summary>
		public static GameObject PinSetPrefab(string name, Transform parent)
		{
			GameObject set = Build.Object(name, parent, typeof(PinSet));
			List<Vector3> spots = PinSpots(name);
			// The box sits 1.5 behind the last row: for Pin_2_3_5 the rows are at 0, -0.5 and -1,
			// so its centre is at -2.5.
			float back = spots.Min(p => p.z) - 1.5f;
			Build.Box(set, new Vector3(0, 1, back), new Vector3(8, 2, 1), true);
			for (int i = 0; i < spots.Count; i++)
			{
				// Pins are numbered from pin_1 in PinSpots order: front row first, lowest x first
				// within a row.
				GameObject pin = Build.At("pin_" + (i + 1), set.transform, spots[i], typeof(PinScript), typeof(Rigidbody), typeof(AudioSource));
				pin.tag = App.Constants.BowlingPinTag;
				Build.Box(pin, new Vector3(0, 0.5f, 0), new Vector3(0.3f, 1, 0.3f), false);
				Build.Renderer(pin, "pin");
				pin.AddComponent<TrailRenderer>();
			}
			return set;
		}

		static List<Vector3> PinSpots(string name)
		{
			List<Vector3> spots = new List<Vector3>();
			if (name.EndsWith("curve"))
			{
				for (int k = 0; k < 10; k++)
					spots.Add(new Vector3((k - 4.5f) * 0.5f, 0, -0.05f * (k - 4.5f) * (k - 4.5f)));
				return spots;
			}
			// "Pin_2_3_5" splits into Pin, 2, 3, 5, giving rows of 2, 3 and 5; a part that is not
			// an integer makes int.Parse throw a FormatException.
			int[] rows = name.Split('_').Skip(1).Select(int.Parse).ToArray();
			// A single number, as in "Pin_10", or none at all, falls back to rows of 1, 2, 3 and
			// 4: ten pins with one at the front.
			if (rows.Length < 2)
				rows = new[] { 1, 2, 3, 4 };
			for (int r = 0; r < rows.Length; r++)
			{
				for (int k = 0; k < rows[r]; k++)
					spots.Add(new Vector3((k - (rows[r] - 1) / 2f) * PinSpacing, 0, -r * PinRowSpacing));
			}
			return spots;
		}

		/// <summary>
		/// An obstacle group with one obstacle; a cannon shoots across the alley, and a moving
		/// obstacle takes two paths in turn.
		/// </summary>
		public static GameObject ObstaclePrefab(string name, Transform parent)
		{
			GameObject group = Build.Object(name, parent, typeof(ObstaclesGroup));
			GameObject obstacle = Build.Object("Obstacle", group.transform, typeof(ObstacleScript), typeof(Rigidbody));
			// Kinematic, so physics forces do not push the obstacle around.
			obstacle.GetComponent<Rigidbody>().isKinematic = true;
			Build.Box(obstacle, new Vector3(0, 1, 0), new Vector3(1, 2, 1), false);
			obstacle.GetComponent<ObstacleScript>().effectPrefab = Build.At("HitEffect", group.transform, new Vector3(0, -50, 0));
			// The cannon and moving checks are independent, so a name containing both words gets
			// both a cannon and paths.
			if (name.Contains("cannon"))
			{
				// The cannon stands at x 2.5, outside the base's x range of -2 to 2, and its Head
				// lies 1 lower in x than its Tail, pointing the tail-to-head line across the
				// alley.
				GameObject cannon = Build.At("Cannon", group.transform, new Vector3(2.5f, 0, 0), typeof(ShootBall));
				ShootBall shoot = cannon.GetComponent<ShootBall>();
				shoot.m_tailPos = Build.At("Tail", cannon.transform, new Vector3(0.5f, 1, 0)).transform;
				shoot.m_headPos = Build.At("Head", cannon.transform, new Vector3(-0.5f, 1, 0)).transform;
				// The ball to copy waits out of the way, below the cannon.
				GameObject bullet = Build.At("CannonBall", cannon.transform, new Vector3(0, -50, 0), typeof(Rigidbody));
				Build.Box(bullet, Vector3.zero, new Vector3(0.4f, 0.4f, 0.4f), false);
				shoot.m_ball = bullet.transform;
				shoot.shootingBallInterval = 2f;
			}
			if (name.Contains("moving"))
			{
				obstacle.AddComponent<SWS.splineMove>().speed = 2f;
				hoMoveMulti mover = obstacle.AddComponent<hoMoveMulti>();
				mover.delay = 0.5f;
				// Path1 crosses from x -1.5 to 1.5, and Path2 goes back.
				mover.pathContainers = new[] { Path("Path1", group.transform, -1.5f, 1.5f), Path("Path2", group.transform, 1.5f, -1.5f) };
			}
			return group;
		}

		static SWS.PathManager Path(string name, Transform parent, float fromX, float toX)
		{
			GameObject path = Build.Object(name, parent, typeof(SWS.PathManager));
			path.GetComponent<SWS.PathManager>().waypoints = new[]
			{
				Build.At("Waypoint1", path.transform, new Vector3(fromX, 0, 0)).transform,
				Build.At("Waypoint2", path.transform, new Vector3(toX, 0, 0)).transform
			};
			return path.GetComponent<SWS.PathManager>();
		}
	}
}
