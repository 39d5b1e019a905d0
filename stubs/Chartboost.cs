// Stand-in for the Chartboost ad SDK: not the real one. No network, no ad is shown: each call writes
// one line naming itself, and the back key is never taken by an ad view.
using System;

namespace Chartboost {
	public static class CBBinding {
		public static void init(string appId, string appSignature) { Console.WriteLine("Chartboost: init"); }
		public static void cacheInterstitial(string location) { Console.WriteLine("Chartboost: cacheInterstitial"); }
		public static void showInterstitial(string location) { Console.WriteLine("Chartboost: showInterstitial"); }
		public static void pause(bool paused) { Console.WriteLine("Chartboost: pause " + paused); }
		public static void destroy() { Console.WriteLine("Chartboost: destroy"); }
		public static bool onBackPressed() {
			Console.WriteLine("Chartboost: onBackPressed");
			return false;
		}
	}
}
