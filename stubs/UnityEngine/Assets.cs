// Stand-in for Unity's assets: sprites, textures, clips, Resources and the screen. Not Unity's
// code. The art and the sound are missing and there is no renderer: an asset loaded from Resources
// is a blank placeholder named after its path, and a texture is only a size.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public class Sprite : Object {
		public Rect rect { get; private set; }

		internal Sprite() {
		}

		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) {
			return new Sprite { rect = rect, name = texture?.name };
		}
	}

	public class Texture : Object {
		public int width { get; protected set; }
		public int height { get; protected set; }
	}

	public enum TextureFormat {
		RGB24 = 3,
	}

	public class Texture2D : Texture {
		public Texture2D(int width, int height) {
			this.width = width;
			this.height = height;
		}

		public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain) : this(width, height) {
		}

		/// <summary>No renderer: there are no pixels to read.</summary>
		public void ReadPixels(Rect source, int destX, int destY) {
		}

		public void Apply() {
		}
	}

	public class AudioClip : Object {
		/// <summary>A blank clip lasts no time.</summary>
		public float length {
			get { return 0; }
		}

		internal AudioClip() {
		}
	}

	public static class Resources {
		static readonly Dictionary<(Type, string), Object> loaded = new Dictionary<(Type, string), Object>();

		public static T Load<T>(string path) where T : Object {
			if (!loaded.TryGetValue((typeof(T), path), out Object asset)) {
				asset = typeof(T) == typeof(GameObject) ? Engine.Prefab(new GameObject(path)) : (Object) Activator.CreateInstance(typeof(T), true);
				asset.name = path;
				loaded[(typeof(T), path)] = asset;
			}
			return (T) asset;
		}

		public static ResourceRequest LoadAsync<T>(string path) where T : Object {
			ResourceRequest request = new ResourceRequest { asset = Load<T>(path) };
			Engine.operations.Add(request);
			return request;
		}
	}

	public static class Screen {
		public static int width {
			get { return 1280; }
		}

		public static int height {
			get { return 720; }
		}
	}
}
