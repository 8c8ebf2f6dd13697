/*
 * Finds the AdMobManger on the same object at Start; the ads button check in Update does nothing.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using UnitySampleAssets.CrossPlatformInput;

public class adgame : MonoBehaviour {

	private BannerView bannerView;
    private AdMobManger admg;

	void Start () {
        admg = GetComponent<AdMobManger>();
	}
	
	// Update is called once per frame
	void Update () {

		if (CrossPlatformInputManager.GetButtonUp ("ads") ) {
		}
	}
}
