/*
 * Wraps the Chartboost binding for this scene: an interstitial is cached on Awake, the SDK is
 * initialised on enable, paused with the app and torn down on disable, and prikazi shows the
 * interstitial.
 */
using UnityEngine;

public class ChartboostGame : MonoBehaviour {
	
	public bool konec;
	
	// Use this for initialization
	private void Awake () {
		Chartboost.CBBinding.cacheInterstitial(null);
	}

	private void OnEnable() {
		Chartboost.CBBinding.init("YOUR_CHARTBOOST_APP_ID", "YOUR_CHARTBOOST_APP_SIGNATURE");
	}

	private void OnApplicationPause(bool paused) {
		Chartboost.CBBinding.pause(paused);
	}

	private void OnDisable() {
		Chartboost.CBBinding.destroy();
	}
	
	// Update is called once per frame
	public void Update () {
		if (Input.GetKeyDown(KeyCode.Escape)) {
			if (Chartboost.CBBinding.onBackPressed())
				return;
		}
	}
	
	public void prikazi() {
		Chartboost.CBBinding.showInterstitial(null);
	}
}
