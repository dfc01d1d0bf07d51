using System;
using System.Collections;
using UnityEngine;

namespace JALMENIA.Models {
	/// <summary>
	/// One-shot prefab load from Resources: each load needs a new loader, which removes itself after
	/// delivering. A missing prefab delivers null.
	/// </summary>
	public class PrefabAsyncLoader : MonoBehaviour
	{
		public System.Action<GameObject> ObjectLoadedAction = delegate {};

		public static PrefabAsyncLoader Create() {
			GameObject go = new GameObject("PrefabAsyncLoader");
			return go.AddComponent<PrefabAsyncLoader>();
		}

		public void LoadAsync(string localPath) {
			StartCoroutine(Load(localPath));
		}

		IEnumerator Load(string localPath) {
			ResourceRequest request = Resources.LoadAsync<GameObject>(localPath);
			yield return request;

			ObjectLoadedAction(request.asset as GameObject);

			Destroy(gameObject);
		}
	}
}
