/*
 * On start, requests a short JSON reply from a web address. If the reply arrives without error and
 * is under 50 characters, its first element becomes the interstitial ad unit id; otherwise the
 * default id is used. requestIntAd builds and loads an ad with the current id, and showIntAd shows
 * that ad once it has loaded.
 */
using UnityEngine;
using System.Collections;
using GoogleMobileAds.Api;
using LitJson;

public class adsManager : MonoBehaviour {

	private InterstitialAd interstitial;
	private string INTERSTITIAL_ID = "ca-app-pub-0000000000000000/0000000000";
	void Start(){
		getadid();
	}


	void getadid()
	{
		string adress = "http://www.dallevex.example/ads/tennis2.php";
		WWW www = new WWW(adress);
		StartCoroutine(getadidnume2(www));
	}


	IEnumerator getadidnume2(WWW www)
	{

		yield return www;

		if(www.error == null){
			// A reply of 50 or more characters is ignored, and the id keeps its previous value.
			if(www.text.Length < 50){
				JsonData data = JsonMapper.ToObject(www.text);
				INTERSTITIAL_ID = data[0].ToString();


			}

		}

		else{
		
			INTERSTITIAL_ID = "ca-app-pub-0000000000000000/0000000000";
		}

	}

	public void requestIntAd(){

		// A new interstitial is built on every call, using whatever INTERSTITIAL_ID holds at that
		// moment. The previous one is destroyed first.
		if (interstitial != null) {
			interstitial.Destroy();
		}
		interstitial = new InterstitialAd(INTERSTITIAL_ID);
		AdRequest IntRequest = new AdRequest.Builder().Build();
		interstitial.LoadAd(IntRequest);
		Debug.Log("Ad Requested - User");
	}


	public void showIntAd(){
		// Nothing is shown if no request was made or loading has not finished, but the log line
		// runs either way.
		if (interstitial != null && interstitial.IsLoaded()) {
			interstitial.Show();
		}
		Debug.Log("Ad Showd - User");
	}

}
