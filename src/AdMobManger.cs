using UnityEngine;
using GoogleMobileAds.Api;
using UnitySampleAssets.CrossPlatformInput;

public class AdMobManger : MonoBehaviour {

	public string Android_Banner;
	public string Android_Interstitial;
	public string Android_Reward;

	public string ios_Banner;
	public string ios_Interstitial;
	public string ios_Reward;

	private InterstitialAd interstitial;
	private AdRequest request;
	public BannerView bannerView = null;
	private RewardBasedVideoAd rewarder;

	private bool is_close_interstitial;
	private bool is_close_reward;

	int rands;
	public static int adDenai = 0;

	// Use this for initialization
	void Start () {

		RequestBanner ();

		if (allstatics.awaker) {
		}

		if (Application.loadedLevelName == "game") {

			// Integer Random.Range excludes 5, so rands is 0 to 4 and 0 is a one-in-five chance.
			rands = Random.Range (0, 5);
			allstatics.adcounter++;
			// An interstitial is loaded only on that chance or once the counter reaches 5; the
			// same test, once the ad has loaded, gates showing it later.
			if (rands == 0 || allstatics.adcounter >= 5) {
				RequestInterstitial ();
			}
            bannerView.Hide ();
		}

	}
	
	void OnDestroy () {
		bannerView.Destroy ();
	}

	// Update is called once per frame
	void Update () {

		if (CrossPlatformInputManager.GetButtonUp ("ok")) {
			bannerView.Destroy ();
		}
		if (CrossPlatformInputManager.GetButtonUp ("stop")  ) {
            bannerView.Show ();
		}
		if (CrossPlatformInputManager.GetButtonUp ("resume") ) {
			bannerView.Hide ();
		}

		if (CrossPlatformInputManager.GetButtonUp ("ads") ) {
		}

		if (allstatics.timer <= 0) {
			if (CrossPlatformInputManager.GetButtonUp ("retry") || CrossPlatformInputManager.GetButtonUp ("menu")) {
				bannerView.Destroy ();
				if ((rands == 0 || allstatics.adcounter >= 5) && interstitial.IsLoaded ()) {
					interstitial.Show ();
					Debug.Log ("inter");
					// Pauses the game while the ad shows; HandleAdClosed sets timeScale back to 1.
					Time.timeScale = 0;
					// Resetting starts the five-play count again.
					allstatics.adcounter = 0;
				}
			}
		}


		if (allstatics.timer <= 0 && !allstatics.awaker) {
            bannerView.Show ();
        }

	}


	//バナー広告
	public void RequestBanner(){

#if UNITY_IOS
            string id = ios_Banner;
#else
            string id = Android_Banner;
#endif

        bannerView = new BannerView (id, AdSize.Banner, AdPosition.Bottom);

        AdRequest request = (new AdRequest.Builder ())
            .AddTestDevice("TEST_DEVICE_ID_1")
            .AddTestDevice("TEST_DEVICE_ID_2")
            .Build ();

		bannerView.LoadAd (request);

	}
	//インステ
	public void RequestInterstitial(){

#if UNITY_IOS
        string id = ios_Interstitial;
#else
        string id = Android_Interstitial;
#endif

        // The previous interstitial is destroyed only after it has been closed.
        if (is_close_interstitial)
        {
            interstitial.Destroy();
        }

        interstitial = new InterstitialAd (id);
        request = new AdRequest.Builder()
            .AddTestDevice("TEST_DEVICE_ID_1")
            .AddTestDevice("TEST_DEVICE_ID_2")
            .Build();
		interstitial.LoadAd (request);

		interstitial.OnAdClosed += HandleAdClosed;
		is_close_interstitial = false;

	}

	void HandleAdClosed (object sender, System.EventArgs e){
		is_close_interstitial = true;
		interstitial.Destroy ();
		Time.timeScale = 1;
	}


}
