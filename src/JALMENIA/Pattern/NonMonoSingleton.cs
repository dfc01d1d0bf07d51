using UnityEngine;

namespace JALMENIA.Pattern {
	/// <summary>
	/// Created on first access. T needs a public parameterless constructor because of the new()
	/// constraint.
	/// </summary>
	public abstract class NonMonoSingleton<T> where T : NonMonoSingleton<T>, new()
	{
		private static T _Instance;
		
		static NonMonoSingleton() { }
		protected NonMonoSingleton() { }
		
		/// <summary>
		/// Once any instance has been destroyed or the application is quitting, this returns null
		/// for the rest of the run. Callers must check for null.
		/// </summary>
		public static T Instance {
			get {
				if (_Instance == null) _Instance = new T ();
				return _Instance;
			}
		}
		
		
	}
}
