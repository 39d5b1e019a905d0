/*
 * Shows three tutorial child objects in turn, each active only strictly between offsets from
 * Awake: 1–8, 9–16 and 17–26 seconds. After the last window it stores "Tutorial" as 1, so later
 * runs deactivate the object straight away in Awake.
 */
using UnityEngine;

public class Tutorial : MonoBehaviour {

	float zacetekNapis1, konecNapis1, zacetekNapis2, konecNapis2, zacetekNapis3, konecNapis3, cas;

	void Awake () {

		cas = Time.time;

		if (PlayerPrefs.GetInt ("Tutorial") == 1) {
			gameObject.SetActive (false);
		} else {
			zacetekNapis1 = cas + 1;
			konecNapis1 = cas + 8;
			zacetekNapis2 = cas + 9;
			konecNapis2 = cas + 16;
			zacetekNapis3 = cas + 17;
			konecNapis3 = cas + 26;
		}
	}

	void Update(){
		cas = Time.time;

		if (cas > zacetekNapis1 && cas < konecNapis1) {
			transform.GetChild (0).gameObject.SetActive (true);
		} else {
			transform.GetChild (0).gameObject.SetActive (false);
		}

		if (cas > zacetekNapis2 && cas < konecNapis2) {
			transform.GetChild (1).gameObject.SetActive (true);
		} else {
			transform.GetChild (1).gameObject.SetActive (false);
		}

		if (cas > zacetekNapis3 && cas < konecNapis3) {
			transform.GetChild (2).gameObject.SetActive (true);
		} else {
			transform.GetChild (2).gameObject.SetActive (false);
		}

		if (cas > konecNapis3) {
			PlayerPrefs.SetInt ("Tutorial", 1);
			gameObject.SetActive (false);
		}
	}
}
