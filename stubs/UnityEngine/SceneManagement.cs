// Stand-in for UnityEngine.SceneManagement: LoadScene takes effect at the end of the frame,
// when the objects not kept by DontDestroyOnLoad are destroyed, the scene is built through
// what the host registered under its name, and sceneLoaded is raised.
using UnityEngine;

namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode
	{
		Single,
		Additive
	}

	public struct Scene
	{
		public string name { get; private set; }
		public int buildIndex { get; private set; }

		internal Scene(string name, int buildIndex)
		{
			this.name = name;
			this.buildIndex = buildIndex;
		}
	}

	public static class SceneManager
	{
		public static event System.Action<Scene, LoadSceneMode> sceneLoaded;

		public static void LoadScene(string sceneName)
		{
			Engine.RequestScene(sceneName);
		}

		public static Scene GetActiveScene()
		{
			return Engine.s_activeScene;
		}

		internal static void RaiseSceneLoaded(Scene scene)
		{
			if (sceneLoaded != null)
				sceneLoaded(scene, LoadSceneMode.Single);
		}

		internal static void ClearHandlers()
		{
			sceneLoaded = null;
		}
	}
}
