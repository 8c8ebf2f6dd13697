/*
 * Starts Unity Ads when enabled and plays an ad when the ads button is released, storing the
 * result in kokoku; ads and ads_close both destroy awk.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnitySampleAssets.CrossPlatformInput;

public class adsact : MonoBehaviour {

	/// <summary>
	/// Set to 0 on enable; resAds sets it to 1 for failed, 2 for skipped and 3 for finished.
	/// </summary>
	public static int kokoku;
	public GameObject awk;

	void OnEnable(){
		kokoku = 0;
		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");
	}


	// Update is called once per frame
	void Update () {
		if (CrossPlatformInputManager.GetButtonUp ("ads") ) {
			ShowAd ();	
			Destroy (awk);
		}
		if (CrossPlatformInputManager.GetButtonUp ("ads_close") ) {
			Destroy (awk);
		}


	}

	public void ShowAd(){
		// If no ad is ready, the method only logs and kokoku keeps its value.
		if (Advertisement.isReady(null)) {
			Debug.Log ("準備ok");
			ShowOptions options = new ShowOptions ();
			options.pause = true;
			options.resultCallback = resAds;
			Advertisement.Show (null, options);
		} else {
			Debug.Log ("準備ng");
		}
	}

	public void resAds(ShowResult res){
		if (res == ShowResult.Failed) {
			Debug.Log ("再生失敗");
			kokoku = 1;
		} else if (res == ShowResult.Skipped) {
			Debug.Log ("途中でスキップした");
			kokoku = 2;
		} else if (res == ShowResult.Finished) {
			Debug.Log ("最後まで再生した");
			kokoku = 3;
		}

	}

}
