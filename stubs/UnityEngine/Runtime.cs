// Stand-in for Unity's runtime services: saved prefs, the log, time, the application and
// asynchronous operations. Not Unity's code: only the members that the scripts and the host call.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine {
	/// <summary>Ints by key, kept in memory; the host opens a file outside the work tree to keep
	/// them between runs, as Unity does.</summary>
	public static class PlayerPrefs {
		static readonly Dictionary<string, int> values = new Dictionary<string, int>();
		static string file;

		public static int GetInt(string key) {
			return values.TryGetValue(key, out int value) ? value : 0;
		}

		public static void SetInt(string key, int value) {
			values[key] = value;
		}

		public static bool HasKey(string key) {
			return values.ContainsKey(key);
		}

		/// <summary>Reads the prefs saved in a file, which Save then writes; null keeps them in
		/// memory only.</summary>
		public static void Open(string path) {
			values.Clear();
			file = path;
			if (path == null || !File.Exists(path)) return;
			foreach (string line in File.ReadAllLines(path)) {
				string[] pair = line.Split('\t');
				values[pair[0]] = int.Parse(pair[1]);
			}
		}

		public static void Save() {
			if (file == null) return;
			Directory.CreateDirectory(Path.GetDirectoryName(file));
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, int> pair in values) lines.Add(pair.Key + "\t" + pair.Value);
			File.WriteAllLines(file, lines);
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}

		public static void LogWarning(object message) {
			Console.WriteLine("Warning: " + message);
		}
	}

	public static class Time {
		public static float deltaTime { get; internal set; }
	}

	public static class Application {
		public static void OpenURL(string url) {
			Console.WriteLine("Opens " + url);
		}

		public static void Quit() {
			PlayerPrefs.Save();
			Engine.Quit();
		}
	}

	/// <summary>A scene load's progress reaches exactly 0.9 and waits there while
	/// allowSceneActivation is false; a Resources load ends on the next frame.</summary>
	public class AsyncOperation : YieldInstruction {
		internal string scene;
		int frames;

		public bool isDone { get; private set; }
		public float progress { get; private set; }
		public bool allowSceneActivation { get; set; } = true;

		internal void Tick() {
			if (scene == null) {
				progress = 1;
				isDone = true;
				return;
			}
			progress = Math.Min(++frames / 10f, 0.9f);
			if (progress < 0.9f || !allowSceneActivation) return;
			Engine.nextScene = scene;
			Engine.Load();
			progress = 1;
			isDone = true;
		}
	}

	public class ResourceRequest : AsyncOperation {
		public Object asset { get; internal set; }
	}
}
