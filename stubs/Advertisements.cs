// Stand-in for the Unity Ads plug-in (UnityEngine.Advertisements): not that plug-in, and no ad is
// served. It is supported unless the host says otherwise, is ready once initialised with a game id,
// and counts the ads it is asked to show.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool isSupported = true;
		public static string gameId;
		public static int shown;

		public static void Initialize(string appId)
		{
			gameId = appId;
		}

		public static bool IsReady()
		{
			return !string.IsNullOrEmpty(gameId);
		}

		public static void Show()
		{
			shown++;
		}
	}
}
