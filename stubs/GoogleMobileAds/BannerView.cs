// Stand-in for the Google Mobile Ads plugin's API (not the plugin): no network and no ad service.
// No ad ever arrives, so AdLoaded is never raised; the banner only keeps whether it is shown.
using System;

namespace GoogleMobileAds.Api {
	public class AdSize {
		public static readonly AdSize SmartBanner = new AdSize();
	}

	public class AdRequest {
		public class Builder {
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public class BannerView {
		public BannerView(string adUnitId, AdSize adSize, AdPosition position) {
		}

		public event EventHandler<EventArgs> AdLoaded;

		public bool IsShown { get; private set; }

		/// <summary>
		/// There is no ad service: the request goes nowhere and no ad loads.
		/// </summary>
		public void LoadAd(AdRequest request) {
		}

		public void Show() { IsShown = true; }
		public void Hide() { IsShown = false; }
	}
}
