using UnityEngine;

public class LoadInterstitialAd : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Requests an interstitial once, when this object starts; nothing shows it here.
		SA_Singleton<AndroidAdMobController>.instance.LoadInterstitialAd();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
