/*
 * Runs the goals screen: on Awake it walks the sixteen goals stored as Goal1 to Goal16 in
 * PlayerPrefs, paying diamonds for each newly met goal and showing the child object of each paid
 * one. Update reads taps on two edge buttons to swing the board between its first and second page
 * with a fast turn, a slow settle and a final snap, and zapriGoals returns to the first page at
 * once.
 */
using UnityEngine;

public class Goals : MonoBehaviour {
	
	private bool stran1 = true, touch, premikNa2, premikNa1, pocasenPremik, stran2, zvok;
	private float hitrostPremika = 200f, hitrostPocasnegaPremika = 50f;
	private Vector2 dotik;
	private int trenutniCilj, sirina, visina;
	/// <summary>
	/// Reward per goal number; index 0 is unused, so nagrada[n] belongs to goal n.
	/// </summary>
	private int[] nagrada = new int[]{0, 100, 2000, 3000, 4000, 5000, 500, 1000, 1500, 10000, 3500, 6000, 4500, 5000, 5500, 8000, 9000};
	
	private void Awake() {
		sirina = Screen.width;
		visina = Screen.height;
		// A Zvok value of 0 means sound is on.
		if (PlayerPrefs.GetInt("Zvok") == 0) {
			zvok = true;
		}
		// Goal states: 0 is checked now, 2 is already paid so its marker is shown, and 3 is paid
		// only for the goals that get 1 below; any other value is left alone.
		for (int a = 1; a <= 16; a++) {
			trenutniCilj = PlayerPrefs.GetInt("Goal" + a);
			if (trenutniCilj == 0) {
				cilj (a, 0);
			} else if (trenutniCilj == 2) {
				transform.GetChild(a-1).gameObject.SetActive(true);
			} else if (trenutniCilj == 3) {
				cilj(a, 3);
			}
		}
	}
	
	private void Update () {
		// The touch flag lets one tap trigger at most one page move until every finger is lifted.
		if (Input.touchCount >= 1 && !touch ) {
			dotik = Input.touches[0].position;
			zvok = PlayerPrefs.GetInt("Zvok") == 0;
			// The button band is y between height/1.68 and height/1.29 (about 59% to 78% up); the
			// right button needs x beyond width/1.2 (about 83%), the left one below width/5.1
			// (about 20%).
			if (dotik.y > visina / 1.68f && dotik.y < visina / 1.29f && dotik.x > sirina / 1.2f && stran1) {
				if (zvok) {
					// Toggling enabled off and on replays a source set to play on awake, giving
					// the tap sound.
					Camera.main.GetComponent<AudioSource>().enabled = false;
					Camera.main.GetComponent<AudioSource>().enabled = true;
					Camera.main.transform.GetChild(0).GetComponent<AudioSource>().enabled = false;
					Camera.main.transform.GetChild(0).GetComponent<AudioSource>().enabled = true;
				}
				premikNa2 = true;
				touch = true;
			}
			if (dotik.y > visina / 1.68f && dotik.y < visina / 1.29f && dotik.x < sirina / 5.1f && stran2) {
				if (zvok) {
					Camera.main.GetComponent<AudioSource>().enabled = false;
					Camera.main.GetComponent<AudioSource>().enabled = true;
					Camera.main.transform.GetChild(0).GetComponent<AudioSource>().enabled = false;
					Camera.main.transform.GetChild(0).GetComponent<AudioSource>().enabled = true;
				}
				premikNa1 = true;
				touch = true;
			}
		}
		
		if (Input.touchCount == 0) {
			touch = false;
		}
		
		if (premikNa2)
		{
			// rotation.y is the quaternion component sin(angle/2), not degrees: -0.65 is about
			// -81° and -0.6 about -74°, so the board overshoots, creeps back at 50°/s and snaps to
			// -76°.
			if (transform.rotation.y > -0.65f && !pocasenPremik) {
				transform.Rotate (0, -hitrostPremika * Time.deltaTime, 0);
			} else {
				if (transform.rotation.y < -0.6f) {
					pocasenPremik = true;
					transform.Rotate (0, hitrostPocasnegaPremika * Time.deltaTime, 0);
				} else {
					premikNa2 = false;
					pocasenPremik = false;
					transform.eulerAngles = new Vector3 (0, -76, 0);
					stran1 = false;
					stran2 = true;
				}
			}				
		}
		if (premikNa1)
		{
			// The same pattern toward page 1: turn past about +5.7° (0.05), ease back until the
			// component is no longer positive, then snap to 0.
			if (transform.rotation.y < 0.05f && !pocasenPremik) {
				transform.Rotate (0, hitrostPremika * Time.deltaTime, 0);
			} else {
				if(transform.rotation.y > 0) {
					pocasenPremik = true;
					transform.Rotate(0, -hitrostPocasnegaPremika * Time.deltaTime, 0);
				} else {
					premikNa1 = false;
					pocasenPremik = false;
					transform.eulerAngles = new Vector3 (0, 0, 0);
					stran2 = false;
					stran1 = true;
				}
			}
		}
	}
	
	/// <summary>
	/// For state 0, threshold goals read their lifetime stat, add nagrada[n] to SteviloDiamantov,
	/// store 2 and show child n − 1, while goals 6, 7, 8, 10, 12 and 15 are only marked 1. For
	/// state 3 those six are paid the same way.
	/// </summary>
	private void cilj(int stevilo, int naloga) {
		if (naloga == 0) {
			switch(stevilo) {
			case 1:
				if (PlayerPrefs.GetInt("Tutorial") == 1) {
					PlayerPrefs.SetInt("SteviloDiamantov", PlayerPrefs.GetInt("SteviloDiamantov") + nagrada[1]);
					PlayerPrefs.SetInt("Goal1", 2);
					transform.GetChild(0).gameObject.SetActive(true);
				}
				break;
			case 2:
				// Example: a NajdaljsiLet of 2000 or more pays 2000 diamonds for goal 2.
				if (PlayerPrefs.GetInt("NajdaljsiLet") >= 2000) {
					PlayerPrefs.SetInt("SteviloDiamantov", PlayerPrefs.GetInt("SteviloDiamantov") + nagrada[2]);
					PlayerPrefs.SetInt("Goal2", 2);
					transform.GetChild(1).gameObject.SetActive(true);
				}
				break;
			case 3:
				if (PlayerPrefs.GetInt("NajvecDiamantov") >= 500) {
					PlayerPrefs.SetInt("SteviloDiamantov", PlayerPrefs.GetInt("SteviloDiamantov") + nagrada[3]);
					PlayerPrefs.SetInt("Goal3", 2);
					transform.GetChild(2).gameObject.SetActive(true);
				}
				break;
			case 4:
				if (PlayerPrefs.GetInt("SkupnaRazdalja") >= 100000) {
					PlayerPrefs.SetInt("SteviloDiamantov", PlayerPrefs.GetInt("SteviloDiamantov") + nagrada[4]);
					PlayerPrefs.SetInt("Goal4", 2);
					transform.GetChild(3).gameObject.SetActive(true);
				}
				break;
			case 5:
				if (PlayerPrefs.GetInt("VsiDiamanti") >= 20000) {
					PlayerPrefs.SetInt("SteviloDiamantov", PlayerPrefs.GetInt("SteviloDiamantov") + nagrada[5]);
					PlayerPrefs.SetInt("Goal5", 2);
					transform.GetChild(4).gameObject.SetActive(true);
				}
				break;
			case 6:
				PlayerPrefs.SetInt("Goal6", 1);
				break;
			case 7:
				PlayerPrefs.SetInt("Goal7", 1);
				break;
			case 8:
				PlayerPrefs.SetInt("Goal8", 1);
				break;
			case 9:
				// Goal 9 needs Raketa2 to Raketa7 all set to 1.
				if (PlayerPrefs.GetInt("Raketa2") == 1 && PlayerPrefs.GetInt("Raketa3") == 1 && PlayerPrefs.GetInt("Raketa4") == 1 && PlayerPrefs.GetInt("Raketa5") == 1 && PlayerPrefs.GetInt("Raketa6") == 1 && PlayerPrefs.GetInt("Raketa7") == 1) {
					PlayerPrefs.SetInt("SteviloDiamantov", PlayerPrefs.GetInt("SteviloDiamantov") + nagrada[9]);
					PlayerPrefs.SetInt("Goal9", 2);
					transform.GetChild(8).gameObject.SetActive(true);
				}
				break;
			case 10:
				PlayerPrefs.SetInt("Goal10", 1);
				break;
			case 11:
				if (PlayerPrefs.GetInt("CasIgranja") >= 3600) {
					PlayerPrefs.SetInt("SteviloDiamantov", PlayerPrefs.GetInt("SteviloDiamantov") + nagrada[11]);
					PlayerPrefs.SetInt("Goal11", 2);
					transform.GetChild(10).gameObject.SetActive(true);
				}
				break;
			case 12:
				PlayerPrefs.SetInt("Goal12", 1);
				break;
			case 13:
				if (PlayerPrefs.GetInt("RazstreljeniMeteoriti") >= 1000) {
					PlayerPrefs.SetInt("SteviloDiamantov", PlayerPrefs.GetInt("SteviloDiamantov") + nagrada[13]);
					PlayerPrefs.SetInt("Goal13", 2);
					transform.GetChild(12).gameObject.SetActive(true);
				}
				break;
			case 14:
				if (PlayerPrefs.GetInt("ZadetiMeteoriti") >= 1000) {
					PlayerPrefs.SetInt("SteviloDiamantov", PlayerPrefs.GetInt("SteviloDiamantov") + nagrada[14]);
					PlayerPrefs.SetInt("Goal14", 2);
					transform.GetChild(13).gameObject.SetActive(true);
				}
				break;
			case 15:
				PlayerPrefs.SetInt("Goal15", 1);
				break;
			case 16:
				if (PlayerPrefs.GetInt("SteviloIger") >= 250) {
					PlayerPrefs.SetInt("SteviloDiamantov", PlayerPrefs.GetInt("SteviloDiamantov") + nagrada[16]);
					PlayerPrefs.SetInt("Goal16", 2);
					transform.GetChild(15).gameObject.SetActive(true);
				}
				break;
			}
		} else if (naloga == 3) {
			// Only the six goals marked 1 above are paid from state 3; any other goal number with
			// state 3 changes nothing.
			if (stevilo == 6 || stevilo == 7 || stevilo == 8 || stevilo == 10 || stevilo == 12 || stevilo == 15) {
				PlayerPrefs.SetInt("SteviloDiamantov", PlayerPrefs.GetInt("SteviloDiamantov") + nagrada[stevilo]);
				PlayerPrefs.SetInt("Goal" + stevilo, 2);
				transform.GetChild(stevilo - 1).gameObject.SetActive(true);
			}
		}
	}
	
	/// <summary>
	/// Snaps back to page 1 without the animated turn; on page 1 it does nothing.
	/// </summary>
	public void zapriGoals() {
		if (stran2) {
			stran2 = false;
			stran1 = true;
			transform.eulerAngles = new Vector3 (0, 0, 0);
		}
	}
}
