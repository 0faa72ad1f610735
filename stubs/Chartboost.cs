// Stand-in for the Chartboost plug-in (ChartboostSDK): not that plug-in, and no ad is served. It
// keeps the locations whose interstitial is cached and counts the interstitials it is asked to show.
using System.Collections.Generic;

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation();
	}

	public static class Chartboost
	{
		public static readonly HashSet<CBLocation> cached = new HashSet<CBLocation>();
		public static int shown;

		public static void cacheInterstitial(CBLocation location)
		{
			cached.Add(location);
		}

		public static void showInterstitial(CBLocation location)
		{
			shown++;
		}
	}
}
