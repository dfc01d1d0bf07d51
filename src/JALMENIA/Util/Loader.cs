/*
 * Thin wrappers that create a loader component, attach the caller's callback to its result event,
 * then start loading a web texture or a prefab by path.
 */
using System;
using UnityEngine;
using JALMENIA.Models;

namespace JALMENIA.Util {
	public static class Loader
	{
		public static void LoadWebTexture(string url, Action<UnityEngine.Texture2D> callback) {
			WWWTextureLoader loader = WWWTextureLoader.Create ();
			loader.OnLoad += callback;
			loader.LoadTexture(url);
		}
		
		public static void LoadPrefab(string localPath, Action<GameObject> callback) {
			PrefabAsyncLoader loader = PrefabAsyncLoader.Create ();
			loader.ObjectLoadedAction += callback;
			loader.LoadAsync(localPath);
		}
	}
}
