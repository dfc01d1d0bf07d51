// Stand-in for Unity's scene manager (UnityEngine.SceneManagement). Not Unity's code: a scene is
// loaded by the builder that the host gave Engine.scenes; names match in any case.
namespace UnityEngine.SceneManagement {
	public struct Scene {
		public string name { get; internal set; }
	}

	public static class SceneManager {
		internal static string active;

		/// <summary>Loads at the end of the frame.</summary>
		public static void LoadScene(string sceneName) {
			Engine.nextScene = sceneName;
		}

		public static AsyncOperation LoadSceneAsync(string sceneName) {
			AsyncOperation operation = new AsyncOperation { scene = sceneName };
			Engine.operations.Add(operation);
			return operation;
		}

		public static Scene GetActiveScene() {
			return new Scene { name = active };
		}
	}
}
