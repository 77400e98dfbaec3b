using UnityEngine;

public class Invoke_admob : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Runs once at startup in this order: init, set the interstitial unit ID, then start the
		// ad.
		SA_Singleton<AndroidAdMobController>.instance.Init( "YOUR_ADMOB_UNIT_ID" );
		SA_Singleton<AndroidAdMobController>.instance.SetInterstisialsUnitID( "YOUR_ADMOB_UNIT_ID" );
		SA_Singleton<AndroidAdMobController>.instance.StartInterstitialAd();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
