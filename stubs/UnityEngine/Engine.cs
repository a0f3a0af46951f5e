// Stand-in for the Unity engine's player loop, and the entry that a host uses in Unity's place:
// register scenes, start the first one, run frames, give input, and reset everything between
// tests. Messages (Awake, OnEnable, Start, Update, OnDisable, OnDestroy and the physics ones)
// are called by name, private ones too, in Unity's order.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Engine
	{
		static readonly List<GameObject> s_objects = new List<GameObject>();
		static readonly List<MonoBehaviour> s_behaviours = new List<MonoBehaviour>();
		static readonly List<Coroutine> s_coroutines = new List<Coroutine>();
		static readonly List<KeyValuePair<Object, float>> s_destroyQueue = new List<KeyValuePair<Object, float>>();
		static readonly Dictionary<string, Action> s_scenes = new Dictionary<string, Action>();
		static readonly List<string> s_sceneOrder = new List<string>();
		static readonly Dictionary<string, MethodInfo> s_methods = new Dictionary<string, MethodInfo>();
		static List<GameObject> s_built;
		static string s_pendingScene;

		internal static float s_time;
		internal static float s_deltaTime;
		internal static int s_frame;
		internal static Scene s_activeScene;

		/// <summary>Everything the game and the stand-ins printed since the last reset.</summary>
		public static readonly List<string> Log = new List<string>();

		/// <summary>Set once the game asked to quit.</summary>
		public static bool QuitRequested { get; internal set; }

		/// <summary>The language that Application.systemLanguage reports; the machine's by default.</summary>
		public static SystemLanguage Language { get; set; }

		static Engine()
		{
			Language = Application.MachineLanguage();
		}

		// ------------------------------------------------------------------ host entry

		/// <summary>Registers a scene: the builder makes its objects, as loading a scene file would.</summary>
		public static void RegisterScene(string name, Action build)
		{
			if (!s_scenes.ContainsKey(name))
				s_sceneOrder.Add(name);
			s_scenes[name] = build;
		}

		/// <summary>Loads the first scene, as the player does before the first frame.</summary>
		public static void Start(string sceneName)
		{
			LoadSceneNow(sceneName);
		}

		/// <summary>
		/// Marks an object as a prefab: it and its children stay out of the scene (no messages, no
		/// searches, no physics) and survive scene loads; Instantiate makes scene copies of it.
		/// </summary>
		public static void MarkPrefab(GameObject go)
		{
			go.m_prefab = true;
		}

		public static void Frame(float deltaTime)
		{
			s_frame++;
			s_deltaTime = deltaTime;
			s_time += deltaTime;
			RunStarts();
			Physics.Step(deltaTime);
			RunUpdates();
			vp_Timer.Tick();
			DG.Tweening.DOTween.Tick(deltaTime);
			RemoteSettings.Tick();
			RunCoroutines();
			RunDestroyQueue();
			if (s_pendingScene != null)
			{
				string scene = s_pendingScene;
				s_pendingScene = null;
				LoadSceneNow(scene);
			}
			Input.EndFrame();
			s_objects.RemoveAll(o => o.m_destroyed);
			s_behaviours.RemoveAll(b => b.m_destroyed);
		}

		/// <summary>Runs frames of the given length for the given time.</summary>
		public static void Run(float seconds, float deltaTime = 1f / 60f)
		{
			for (float t = 0; t < seconds - 1e-4f; t += deltaTime)
				Frame(deltaTime);
		}

		/// <summary>Runs frames until the condition holds; false if it never did within the time.</summary>
		public static bool RunUntil(Func<bool> condition, float maxSeconds, float deltaTime = 1f / 60f)
		{
			for (float t = 0; t < maxSeconds; t += deltaTime)
			{
				if (condition())
					return true;
				Frame(deltaTime);
			}
			return condition();
		}

		/// <summary>Destroys every object and clears the stand-ins' state, as a fresh start of the player.</summary>
		public static void Reset()
		{
			// Scripts may make new objects while they are torn down; those go in the next round.
			for (int round = 0; round < 5; round++)
			{
				GameObject[] roots = s_objects.FindAll(o => o && o.transform.parent == null).ToArray();
				if (roots.Length == 0)
					break;
				foreach (GameObject go in roots)
					DestroyNow(go);
			}
			foreach (GameObject go in s_objects)
				MarkDestroyed(go);
			s_objects.Clear();
			s_behaviours.Clear();
			s_coroutines.Clear();
			s_destroyQueue.Clear();
			s_scenes.Clear();
			s_sceneOrder.Clear();
			s_pendingScene = null;
			s_built = null;
			s_time = 0;
			s_deltaTime = 0;
			s_frame = 0;
			s_activeScene = new Scene();
			SceneManager.ClearHandlers();
			Log.Clear();
			QuitRequested = false;
			Language = Application.MachineLanguage();
			Input.Reset();
			Screen.Reset();
			Random.InitState(0);
			PlayerPrefs.Load();
			Physics.Reset();
			vp_Timer.Reset();
			DG.Tweening.DOTween.Reset();
			RemoteSettings.Reset();
			UnityEngine.Analytics.AnalyticsEvent.Reset();
			DarkTonic.MasterAudio.MasterAudio.Reset();
			Crosstales.OnlineCheck.OnlineCheck.Reset();
			EasyMobile.Advertising.Reset();
			EasyMobile.InAppPurchasing.Reset();
			EasyMobile.NativeUI.Reset();
			EasyMobile.GameServices.Reset();
		}

		// ------------------------------------------------------------------ input, set by the host

		/// <summary>A press of the left button (or first touch) at a screen point, this frame.</summary>
		public static void MouseDown(Vector2 point) { Input.Set(point, true, true, false); }

		/// <summary>The button held and moved to a screen point, this frame.</summary>
		public static void MouseDrag(Vector2 point) { Input.Set(point, false, true, false); }

		/// <summary>The button released at a screen point, this frame.</summary>
		public static void MouseUp(Vector2 point) { Input.Set(point, false, false, true); }

		public static void KeyDown(KeyCode key) { Input.s_keysDown.Add(key); }

		public static void SetTouches(params Touch[] touches) { Input.s_touches = touches; }

		public static void SetAcceleration(Vector3 acceleration) { Input.s_acceleration = acceleration; }

		// ------------------------------------------------------------------ printing

		internal static void Print(string line)
		{
			Log.Add(line);
			Console.WriteLine(line);
		}

		// ------------------------------------------------------------------ objects and messages

		internal static void Register(GameObject go)
		{
			s_objects.Add(go);
			if (s_built != null)
				s_built.Add(go);
		}

		internal static void Track(MonoBehaviour mb)
		{
			s_behaviours.Add(mb);
		}

		internal static bool IsPrefab(GameObject go)
		{
			for (Transform t = go.transform; t != null; t = t.m_parent)
			{
				if (t.gameObject.m_prefab)
					return true;
			}
			return false;
		}

		/// <summary>Live objects of the loaded scenes, prefabs left out.</summary>
		internal static IEnumerable<GameObject> SceneObjects()
		{
			foreach (GameObject go in s_objects.ToArray())
			{
				if (!go.m_destroyed && !IsPrefab(go))
					yield return go;
			}
		}

		static bool Live(GameObject go)
		{
			return s_built == null && !go.m_destroyed && go.activeInHierarchy && !IsPrefab(go);
		}

		internal static void ComponentAdded(Component c)
		{
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb == null)
				return;
			Track(mb);
			if (Live(c.gameObject))
				Wake(mb);
		}

		/// <summary>Awake once, then OnEnable while enabled.</summary>
		static void Wake(MonoBehaviour mb)
		{
			if (!mb.m_awoken)
			{
				mb.m_awoken = true;
				Send(mb, "Awake", null, true);
			}
			if (mb && mb.m_enabled && !mb.m_onEnableSent && mb.gameObject.activeInHierarchy)
			{
				mb.m_onEnableSent = true;
				Send(mb, "OnEnable", null, true);
			}
		}

		static void Sleep(MonoBehaviour mb)
		{
			if (mb.m_onEnableSent)
			{
				mb.m_onEnableSent = false;
				Send(mb, "OnDisable", null, true);
			}
		}

		static void ActivateObject(GameObject go)
		{
			foreach (Component c in go.m_components.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb && go.activeInHierarchy)
					Wake(mb);
			}
		}

		internal static void ActivateTree(GameObject go)
		{
			if (!go.m_activeSelf || go.m_destroyed)
				return;
			ActivateObject(go);
			foreach (Transform child in go.transform.m_children.ToArray())
				ActivateTree(child.gameObject);
		}

		static void DeactivateTree(GameObject go)
		{
			foreach (Component c in go.m_components.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb)
					Sleep(mb);
			}
			foreach (Transform child in go.transform.m_children.ToArray())
			{
				if (child.gameObject.m_activeSelf)
					DeactivateTree(child.gameObject);
			}
		}

		internal static void ActivationChanged(GameObject go, bool wasActive)
		{
			if (s_built != null || go.m_destroyed || IsPrefab(go))
				return;
			bool now = go.activeInHierarchy;
			if (now && !wasActive)
				ActivateTree(go);
			else if (!now && wasActive)
				DeactivateTree(go);
		}

		internal static void EnabledChanged(Behaviour b)
		{
			MonoBehaviour mb = b as MonoBehaviour;
			if (mb == null || !mb.m_awoken || !Live(mb.gameObject))
				return;
			if (mb.m_enabled)
				Wake(mb);
			else
				Sleep(mb);
		}

		internal static void ScheduleDestroy(Object obj, float delay)
		{
			s_destroyQueue.Add(new KeyValuePair<Object, float>(obj, s_time + delay));
		}

		internal static void DestroyNow(Object obj)
		{
			GameObject go = obj as GameObject;
			if (go != null)
			{
				if (go.m_destroyed)
					return;
				if (go.activeInHierarchy && !IsPrefab(go))
					DeactivateTree(go);
				SendDestroy(go);
				MarkDestroyed(go);
				Transform parent = go.transform.m_parent;
				if (parent != null)
					parent.m_children.Remove(go.transform);
				go.transform.m_parent = null;
				return;
			}
			Component c = (Component)obj;
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb)
			{
				Sleep(mb);
				if (mb.m_awoken)
					Send(mb, "OnDestroy", null, false);
			}
			c.m_destroyed = true;
			c.gameObject.m_components.Remove(c);
		}

		static void SendDestroy(GameObject go)
		{
			foreach (Component c in go.m_components.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb && mb.m_awoken)
					Send(mb, "OnDestroy", null, false);
			}
			foreach (Transform child in go.transform.m_children.ToArray())
				SendDestroy(child.gameObject);
		}

		static void MarkDestroyed(GameObject go)
		{
			go.m_destroyed = true;
			foreach (Component c in go.m_components)
				c.m_destroyed = true;
			foreach (Transform child in go.transform.m_children)
				MarkDestroyed(child.gameObject);
		}

		static MethodInfo FindMethod(Type type, string name)
		{
			string key = type.FullName + ":" + name;
			MethodInfo found;
			if (s_methods.TryGetValue(key, out found))
				return found;
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (m.Name == name && m.GetParameters().Length <= 1)
					{
						found = m;
						break;
					}
				}
				if (found != null)
					break;
			}
			s_methods[key] = found;
			return found;
		}

		/// <summary>
		/// Calls a message by name; an exception is logged and the loop goes on, as in Unity. A
		/// method that returns IEnumerator is started as a coroutine.
		/// </summary>
		internal static void Send(MonoBehaviour mb, string name, object arg, bool startCoroutine)
		{
			MethodInfo m = FindMethod(mb.GetType(), name);
			if (m == null)
				return;
			object[] args = m.GetParameters().Length == 1 ? new object[] { arg } : null;
			try
			{
				object result = m.Invoke(mb, args);
				if (startCoroutine && result is IEnumerator)
					StartCoroutine(mb, (IEnumerator)result);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException);
			}
		}

		internal static void SendToObject(GameObject go, string name, object arg)
		{
			foreach (Component c in go.m_components.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb && mb.m_enabled)
					Send(mb, name, arg, true);
			}
		}

		static void RunStarts()
		{
			foreach (MonoBehaviour mb in s_behaviours.ToArray())
			{
				if (mb && !mb.m_started && mb.m_onEnableSent && Live(mb.gameObject))
				{
					mb.m_started = true;
					Send(mb, "Start", null, true);
				}
			}
		}

		static void RunUpdates()
		{
			foreach (MonoBehaviour mb in s_behaviours.ToArray())
			{
				if (mb && mb.m_started && mb.m_onEnableSent && FindMethod(mb.GetType(), "Update") != null)
					Send(mb, "Update", null, false);
			}
		}

		// ------------------------------------------------------------------ coroutines

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine c = new Coroutine(owner, routine);
			s_coroutines.Add(c);
			Step(c);
			return c;
		}

		static void Step(Coroutine c)
		{
			c.m_lastFrame = s_frame;
			c.m_resumeAt = -1;
			c.m_waitFor = null;
			bool more;
			try
			{
				more = c.m_routine.MoveNext();
			}
			catch (Exception e)
			{
				Debug.LogException(e);
				more = false;
			}
			if (!more)
			{
				c.m_done = true;
				return;
			}
			object current = c.m_routine.Current;
			if (current is WaitForSeconds)
				c.m_resumeAt = s_time + ((WaitForSeconds)current).m_seconds;
			else if (current is WaitForSecondsRealtime)
				c.m_resumeAt = s_time + ((WaitForSecondsRealtime)current).m_seconds;
			else if (current is Coroutine)
				c.m_waitFor = (Coroutine)current;
			else if (current is IEnumerator)
				c.m_waitFor = StartCoroutine(c.m_owner, (IEnumerator)current);
		}

		static void RunCoroutines()
		{
			foreach (Coroutine c in s_coroutines.ToArray())
			{
				if (c.m_done)
					continue;
				if (!c.m_owner || !c.m_owner.gameObject.activeInHierarchy)
				{
					c.m_done = true;
					continue;
				}
				if (c.m_lastFrame == s_frame)
					continue;
				if (c.m_waitFor != null && !c.m_waitFor.m_done)
					continue;
				if (c.m_resumeAt >= 0 && s_time + 1e-5f < c.m_resumeAt)
					continue;
				Step(c);
			}
			s_coroutines.RemoveAll(c => c.m_done);
		}

		static void RunDestroyQueue()
		{
			foreach (KeyValuePair<Object, float> entry in s_destroyQueue.ToArray())
			{
				if (entry.Value <= s_time + 1e-5f)
				{
					s_destroyQueue.Remove(entry);
					if (entry.Key)
						DestroyNow(entry.Key);
				}
			}
		}

		// ------------------------------------------------------------------ scenes

		internal static void RequestScene(string name)
		{
			s_pendingScene = name;
		}

		static void LoadSceneNow(string name)
		{
			Action build;
			if (!s_scenes.TryGetValue(name, out build))
			{
				Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings");
				return;
			}
			foreach (GameObject go in SceneObjects())
			{
				if (go.transform.parent == null && !go.m_keptOnLoad)
					DestroyNow(go);
			}
			s_activeScene = new Scene(name, s_sceneOrder.IndexOf(name));
			List<GameObject> built = new List<GameObject>();
			s_built = built;
			try
			{
				build();
			}
			finally
			{
				s_built = null;
			}
			foreach (GameObject go in built)
			{
				if (!go.m_destroyed && go.activeInHierarchy && !IsPrefab(go))
					ActivateObject(go);
			}
			SceneManager.RaiseSceneLoaded(s_activeScene);
		}
	}

	public class YieldInstruction
	{
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal readonly MonoBehaviour m_owner;
		internal readonly IEnumerator m_routine;
		internal bool m_done;
		internal float m_resumeAt;
		internal Coroutine m_waitFor;
		internal int m_lastFrame;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			m_owner = owner;
			m_routine = routine;
		}
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float m_seconds;

		public WaitForSeconds(float seconds) { m_seconds = seconds; }
	}

	/// <summary>The stand-in's clock has no time scale, so real time is game time.</summary>
	public sealed class WaitForSecondsRealtime : YieldInstruction
	{
		internal readonly float m_seconds;

		public WaitForSecondsRealtime(float time) { m_seconds = time; }
	}
}
