/*
 * Creates a standard-size banner in the top-left corner when the scene starts and requests an ad
 * with default options.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class banner : MonoBehaviour 
{
	void Start () {
		string reklamBirimKimligi = "YOUR_BANNER_AD_UNIT_ID";
		
		BannerView bannerReklam = new BannerView (reklamBirimKimligi, AdSize.Banner, AdPosition.TopLeft);
		
		AdRequest requestObject = new AdRequest.Builder ().Build();
		
		bannerReklam.LoadAd (requestObject);
	}

}
