// Stand-in for the Google Mobile Ads plug-in (interstitial ads): a requested ad loads at once,
// and showing it prints `interstitial <adUnitId> shown` on standard output.
using System;

namespace GoogleMobileAds.Api {

	public class AdSize {
	}

	public class AdRequest {
		public class Builder {
			public AdRequest Build() => new AdRequest();
		}
	}

	public class InterstitialAd {
		readonly string adUnitId;
		bool loaded;

		public InterstitialAd(string adUnitId) => this.adUnitId = adUnitId;

		public void LoadAd(AdRequest request) => loaded = true;
		public bool IsLoaded() => loaded;
		public void Show() => Console.WriteLine($"interstitial {adUnitId} shown");
		public void Destroy() => loaded = false;
	}
}
