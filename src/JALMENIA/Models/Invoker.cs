/*
 * Runs one callback after a delay in seconds through Unity's Invoke, then destroys its own
 * throwaway object; each StartInvoke call replaces the stored callback.
 */
using System;
using UnityEngine;


namespace JALMENIA.Models {
	public class Invoker : MonoBehaviour
	{

		private System.Action _callback = null;

		public static Invoker Create() {
			GameObject go = new GameObject("Invoker");
			return go.AddComponent<Invoker>();
		}
		
		public void StartInvoke(System.Action callback, float time) {
			_callback = callback;
			Invoke("TimeOut", time);
		}
		
		
		void TimeOut() {
			if(_callback != null) {
				_callback.Invoke();
			}
			Destroy(gameObject);
		}
	}
}
