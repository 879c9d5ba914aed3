// Stand-in for Unity's scene manager (UnityEngine.SceneManagement), which is not rebuilt. A scene
// holds its objects, behaviours and coroutines; loading another drops them.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement {

	public class Scene {

		public readonly string name;
		public readonly int buildIndex;
		internal readonly List<GameObject> objects = new List<GameObject>();
		internal readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal readonly List<IEnumerator> coroutines = new List<IEnumerator>();

		internal Scene(string name, int buildIndex)
		{
			this.name = name;
			this.buildIndex = buildIndex;
		}
	}

	public static class SceneManager {

		// The scenes in the build, by build index; the host gives them.
		public static string[] scenes;
		static Scene active;

		public static Scene GetActiveScene()
		{
			return active;
		}

		public static AsyncOperation LoadSceneAsync(int sceneBuildIndex)
		{
			active = new Scene(scenes[sceneBuildIndex], sceneBuildIndex);
			return new AsyncOperation();
		}
	}
}
