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
		/// The first access creates the instance, and every access returns that same one; it is
		/// never null.
		/// </summary>
		public static T Instance {
			get {
				if (_Instance == null) _Instance = new T ();
				return _Instance;
			}
		}
		
		
	}
}
