/*
 * Invoke delays a callback through a fresh Invoker. ParseEnum parses case-insensitively, and on
 * any failure it logs a warning and returns default(T).
 */
using System;
using UnityEngine;
using JALMENIA.Models;


namespace JALMENIA.Util {
	public static class General
	{
		public static void Invoke(float time, System.Action callback) {
			Invoker invoker = Invoker.Create();
			invoker.StartInvoke(callback, time);
		}
		
		public static T ParseEnum<T>(string value) {
			try {
				return (T) Enum.Parse(typeof(T), value, true);
			} catch (Exception ex) {
				UnityEngine.Debug.LogWarning("Enum Parsing failed: " +  ex.Message);
				return default(T);
			}
		}
	}
}
