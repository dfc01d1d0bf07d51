// Stand-in for the Unity Ads service (UnityEngine.Advertisements). Not Unity's code and no ad
// network: it is always ready, and showing an ad prints that it was shown.
using System;

namespace UnityEngine.Advertisements {
	public static class Advertisement {
		public static bool IsReady() {
			return true;
		}

		public static void Show() {
			Console.WriteLine("An ad is shown");
		}
	}
}
