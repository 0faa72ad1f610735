// Stand-in for the AdMob plug-in (GoogleMobileAds.Api): not that plug-in, and no ad is served.
// Only the members that the game's scripts call; each ad keeps its id, its request and whether it
// shows, for the host to read. An interstitial shows once, after it is loaded.
using System;

namespace GoogleMobileAds.Api
{
	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize();
	}

	public class AdRequest
	{
		public bool ChildDirected { get; private set; }

		public class Builder
		{
			bool childDirected;

			public Builder TagForChildDirectedTreatment(bool tagForChildDirectedTreatment)
			{
				childDirected = tagForChildDirectedTreatment;
				return this;
			}

			public AdRequest Build()
			{
				return new AdRequest { ChildDirected = childDirected };
			}
		}
	}

	public class BannerView
	{
		public readonly string AdUnitId;
		public readonly AdSize Size;
		public readonly AdPosition Position;
		public AdRequest Request { get; private set; }
		public bool Visible { get; private set; }

		public BannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			AdUnitId = adUnitId;
			Size = adSize;
			Position = position;
		}

		public void LoadAd(AdRequest request) { Request = request; }
		public void Show() { Visible = true; }
		public void Hide() { Visible = false; }
	}

	public class InterstitialAd
	{
		public readonly string AdUnitId;
		public AdRequest Request { get; private set; }
		public int Shown { get; private set; }

		public InterstitialAd(string adUnitId)
		{
			AdUnitId = adUnitId;
		}

		public void LoadAd(AdRequest request) { Request = request; }
		public void Show() { if (Request != null && Shown == 0) Shown++; }
	}

	public class AdFailedToLoadEventArgs : EventArgs { }

	public class CustomNativeEventArgs : EventArgs { }
}
