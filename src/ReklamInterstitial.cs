/*
 * Requests an interstitial ad on Start and polls IsLoaded once per frame in a coroutine, showing
 * the ad as soon as it is ready; OnDestroy releases the ad.
 */
using UnityEngine;
using System.Collections;
using GoogleMobileAds.Api;

public class ReklamInterstitial : MonoBehaviour {
	InterstitialAd reklamObjesi;
	void Start () {
		reklamObjesi = new InterstitialAd ("ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX");
		AdRequest request = new AdRequest.Builder ().Build ();
		reklamObjesi.LoadAd (request);
		StartCoroutine (ReklamiGoster ());
	}

	void OnDestroy () {
		reklamObjesi.Destroy ();
	}

	IEnumerator ReklamiGoster () {
		while (!reklamObjesi.IsLoaded ()) {
			yield return null;
		}
		reklamObjesi.Show ();
	}
}
