using System;
using UnityEngine;
using JALMENIA.Models;


namespace JALMENIA.Util {
	/// <summary>
	/// Inside JALMENIA.Util this name hides UnityEngine.Screen, so engine calls here must use the
	/// full name.
	/// </summary>
	public static class Screen
	{
		public static void TakeScreenshot(Action<UnityEngine.Texture2D> callback) {
			ScreenshotMaker ss = ScreenshotMaker.Create();
			ss.OnScreenshotReady += callback;
			ss.GetScreenshot();
		}
	}
}
