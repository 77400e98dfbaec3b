// Stand-in for the AdMob plugin: no network, no real ad; it keeps what it was asked and logs each call.
using UnityEngine;

public class SA_Singleton<T> : MonoBehaviour where T : MonoBehaviour, new() {
	static T made;
	public static T instance => made ??= new GameObject().AddComponent<T>();
}

public class AndroidAdMobController : SA_Singleton<AndroidAdMobController> {
	public string unitId, interstitialUnitId;
	public bool loaded;
	public int shown;
	public void Init(string id) => Debug.Log("ad init " + (unitId = id));
	public void SetInterstisialsUnitID(string id) => Debug.Log("ad interstitial " + (interstitialUnitId = id));
	public void StartInterstitialAd() { LoadInterstitialAd(); ShowInterstitialAd(); }
	public void LoadInterstitialAd() => Debug.Log("ad loaded " + (loaded = true));
	public void ShowInterstitialAd() { loaded = false; Debug.Log("ad shown " + ++shown); }
}
