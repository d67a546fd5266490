// Stand-in for the Unity engine's scene manager, which is not rebuilt here: a load takes effect
// at the end of the frame, and the host builds the new scene's objects on sceneLoaded.
using System;

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name { get; internal set; }
	}

	public enum LoadSceneMode
	{
		Single
	}

	public static class SceneManager
	{
		static Scene activeScene;

		/// <summary>
		/// Raised after a load has destroyed the objects not kept by DontDestroyOnLoad.
		/// </summary>
		public static event Action<Scene, LoadSceneMode> sceneLoaded;

		public static void LoadScene(string sceneName)
		{
			EngineHost.sceneToLoad = sceneName;
		}

		public static Scene GetActiveScene()
		{
			return activeScene;
		}

		internal static void Load(string sceneName)
		{
			activeScene = new Scene { name = sceneName };
			sceneLoaded?.Invoke(activeScene, LoadSceneMode.Single);
		}

		internal static void Clear()
		{
			activeScene = new Scene();
			sceneLoaded = null;
		}
	}
}
