/*
 * Accumulates flown distance every frame after an optional 28-second tutorial pause, until konec
 * is set, and exposes the total through Razdalja. The base rate is 8 units per second, multiplied
 * by 4 while the rocket's boost is active, and the screen is kept from sleeping.
 */
using UnityEngine;

public class Belezenje : MonoBehaviour {
	
	private float razdalja, mnozenjeRazdalje = 8f, mnozenjeRazdaljeBoost = 4f;
	public Trk raketa;
	public bool konec;
	private bool zacetniBoost, tutorial;
	private float konecTutoriala;
	
	// Use this for initialization
	private void Awake () {
		if (PlayerPrefs.GetInt("Tutorial") == 0) {
			tutorial = true;
			konecTutoriala = Time.time + 28;
		}
		
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		
		if (PlayerPrefs.GetInt ("IzbiraBoost") == 1) {
			zacetniBoost = true;
		}
		
	}
	
	public float Razdalja {
		get {
			return razdalja;
		}
	}
	
	// Update is called once per frame
	private void Update () {
		if (tutorial) {
			if (Time.time > konecTutoriala) {
				tutorial = false;
			}
		} else {
			if (!konec) {
				if (!zacetniBoost) {
					if (raketa.boostAktiven) {
						razdalja += mnozenjeRazdalje * mnozenjeRazdaljeBoost * Time.deltaTime;
					} else {
						razdalja += mnozenjeRazdalje * Time.deltaTime;
					}
				} else {
					// The starting boost runs at 8 × 5 × 4 = 160 units per second, so 1500 is
					// reached in about 9.4 seconds, after which normal counting resumes.
					if (razdalja < 1500f) {
						razdalja += mnozenjeRazdalje * 5 * mnozenjeRazdaljeBoost * Time.deltaTime;
					} else {
						zacetniBoost = false;
					}
				}
			}
		}
	}
}
