using System;
using System.Collections;
using UnityEngine;

namespace JALMENIA.Models {
	/// <summary>
	/// One-shot texture download: each load needs a new loader, which removes itself after
	/// delivering. A failed load delivers null.
	/// </summary>
	public class WWWTextureLoader : MonoBehaviour
	{
		public System.Action<Texture2D> OnLoad = delegate {};

		public static WWWTextureLoader Create() {
			GameObject go = new GameObject("WWWTextureLoader");
			return go.AddComponent<WWWTextureLoader>();
		}

		public void LoadTexture(string url) {
			StartCoroutine(Load(url));
		}

		IEnumerator Load(string url) {
			WWW www = new WWW(url);
			yield return www;

			if (www.error == null) {
				OnLoad(www.texture);
			} else {
				Debug.LogWarning("Texture load failed: " + www.error);
				OnLoad(null);
			}

			Destroy(gameObject);
		}
	}
}
