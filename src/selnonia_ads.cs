/*
 * Fetches an ad description as JSON at start-up, downloads its landscape image into an NGUI
 * UITexture and fades the ad panel in. linkOpeningOnStore opens the ad's store page and fades the
 * panel out.
 */
using UnityEngine;
using System.Collections;
using LitJson;
public class selnonia_ads : MonoBehaviour {

	string adsStatus;
	string adsName;
	string adsStoreURL;
	string adsImageURLPortrait;
	string adsImageURLLandscape;
	Texture2D texture;
	public GameObject AdsUnitInGamePanel;
	public GameObject AdsUnitInGame;

	void Start () {
		getAllAdsData ();
	}
	
	void Update () {
	
	}

	void reklamAc(){
		// Fades the panel to full opacity over 0.75 s; reklamKapa fades it back to 0 over the same
		// time.
		TweenAlpha.Begin(AdsUnitInGamePanel,0.75f,1);

	}
	public void reklamKapa(){
		TweenAlpha.Begin(AdsUnitInGamePanel,0.75f,0);
		
	}

	public void linkOpeningOnStore(){
		Application.OpenURL("market://details?id=" + adsStoreURL);
		print("link aciliyor");
		Debug.Log("market://details?id=" + adsStoreURL);
		StopCoroutine("reklamAc");
		StartCoroutine("reklamKapa");
	}




	void getAllAdsData() {
		WWW get = new WWW("https://www.selnonia.com/export.php?oyun_reklam&game=Basketball_Physics_2D&device=android");
		StartCoroutine (getAllAdsDataRoutin (get));
	}

	IEnumerator Show_Ads_LandScape () {
		WWW www = new WWW (adsImageURLLandscape);
		yield return www;
        // A new material with the Unlit/Transparent Colored shader is assigned before the
        // downloaded texture is set.
        AdsUnitInGame.gameObject.GetComponent<UITexture>().material = new Material(Shader.Find("Unlit/Transparent Colored"));
        AdsUnitInGame.gameObject.GetComponent<UITexture>().mainTexture = www.texture;

        StartCoroutine ("reklamAc");

	}


	IEnumerator Show_Ads_Portrait () {
		WWW www = new WWW (adsImageURLPortrait);
		yield return www;
	}

	IEnumerator getAllAdsDataRoutin(WWW adsList) {
		yield return adsList;
		// On a network error no ad is shown and the ad fields keep their previous values.
		if (adsList.error != null) {
			print ("fail");
			yield break;
		}
		
		JsonData data = JsonMapper.ToObject (adsList.text);
		if (data.IsObject) {
			// Entries are read by position: entry 0 must equal "1", entry 1 is the name, entry 2
			// the store id and entry 4 the landscape image URL.
			if(data[0].ToString() == "1"){
				adsName = data[1].ToString();
				adsStoreURL = data[2].ToString();
				adsImageURLLandscape = data[4].ToString();
								
				StartCoroutine(Show_Ads_LandScape());
			}
		} else {
			print ("fail");
		}
	}
}
