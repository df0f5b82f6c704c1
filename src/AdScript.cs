/*
 * Loads and shows a top-right banner ad when the object starts, and destroys it along with this
 * object.
 */
using UnityEngine;
using GoogleMobileAds.Api;
public class AdScript : MonoBehaviour {
	private BannerView bannerAd;

	void Start () {
		bannerAd = new BannerView ("ca-app-pub-0000000000000000/0000000000",AdSize.Banner, AdPosition.TopRight);
		AdRequest request = new AdRequest.Builder ().Build ();
		bannerAd.LoadAd (request);
		bannerAd.Show ();
	}
	void OnDestroy(){
		
		// Start must have run first, since bannerAd is only assigned there.
		bannerAd.Destroy ();
	
	}

}
