using UnityEngine;

public class ShowInterstitialAd : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Shows the interstitial once, when this object starts.
		SA_Singleton<AndroidAdMobController>.instance.ShowInterstitialAd();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
