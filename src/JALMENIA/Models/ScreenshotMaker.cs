/*
 * Captures the full screen into a new RGB24 texture and hands it to OnScreenshotReady subscribers.
 * Create makes a dedicated object, GetScreenshot starts the capture coroutine, and the object
 * destroys itself afterwards. DontDestroyOnLoad lets it survive a scene change that happens before
 * the capture runs.
 */
using System;
using System.Collections;
using UnityEngine;

namespace JALMENIA.Models {
	public class ScreenshotMaker : MonoBehaviour
	{
		public System.Action<Texture2D> OnScreenshotReady = delegate {};
		
		
		public static ScreenshotMaker Create() {
			GameObject go = new GameObject("ScreenshotMaker");
			return go.AddComponent<ScreenshotMaker>();
		}
		
		void Awake() {
			DontDestroyOnLoad (gameObject);
		}
		
		public void GetScreenshot() {
			StartCoroutine(SaveScreenshot() );
		}
		
	    IEnumerator SaveScreenshot()
	    {

			yield return new WaitForEndOfFrame();
			
			int width =  Screen.width;
        	int height = Screen.height;
        	Texture2D tex = new Texture2D(width, height, TextureFormat.RGB24, false);
			tex.ReadPixels(new Rect(0, 0, width, height), 0, 0);
        	tex.Apply();
			
			if (OnScreenshotReady != null) {
				OnScreenshotReady(tex);
			}
			
			Destroy (gameObject);
	    }
	}
}
