/*
 * Tracks the rocket during a run: damage against an armor value picked from a saved selection,
 * collected diamonds, and timed effects (magnet, multiplier, boost, shield). Trigger and collision
 * callbacks start effects and store an expiry time in a field. Update compares each expiry with
 * the current time every frame, switches the effect off, then disarms the timer by pushing it
 * 100000 seconds ahead. Damage comes in through velikost and is dropped while either shield flag
 * is set. Once damage reaches the armor value, konec runs once, saves statistics and goal states
 * to PlayerPrefs, and deactivates the rocket.
 */
using UnityEngine;

public class Trk : MonoBehaviour {

	/// <summary>
	/// Indexed by the saved "Izbira" value in Start, so valid selections are 0 to 7.
	/// </summary>
	int[] oklep = {0,300,350,400,450,500,550,600};
	public ScitGumb scitGumb;
	public Glow glow;
	public SpremembaZdravjaLuc spremembaZdravjaLuc;
	int oklepRakete;
	public ZdravjeDno zdravjeDno;
	public ZdravjeSredina zdravjeSredina;
	public ZdravjeVrh zdravjeVrh;
	public DiamantDno diamantDno;
	public DiamantSredina diamantSredina;
	public DiamantVrh diamantVrh;
	public bool magnetAktiven;
	float casMagnetAktiven = 15;
	/// <summary>
	/// Expiry times start far in the future so the checks in Update stay idle until a pickup sets a
	/// real time; the other casSpremembe fields work the same way.
	/// </summary>
	float casSpremembaMagnet = 100000;
	public NaEkranu ekran;
	float casBoostAktiven = 4;
	/// <summary>
	/// Extra half second the boost's shield lasts after the boost's speed effect ends.
	/// </summary>
	float casScitBoost = 0.5f;
	float casSpremembaBoost = 100000;
	public bool boostAktiven;
	public bool boostScitAktiven;
	/// <summary>
	/// Set when one shield source expires while the other is still on, so the shield is switched
	/// off only after both flags have cleared.
	/// </summary>
	bool preveriAktivnost;
	float casScitAktiven = 7;
	public Scit scit;
	public bool scitAktiven;
	float casSpremembeScit = 100000;
	/// <summary>
	/// Count of diamonds in tempDiamant needed before the shield button is shown.
	/// </summary>
	int diamantScit = 100;
	public int tempDiamant;
	public DiamantSpawn diamantSpawn;
	public int diamant, meteorit;
	public int skoda;
	float kMnozenja = 2, casSpremembeMnozenja = 100000, casMultiAktiven = 15, cas;
	public DiamantNapis diamantNapis;
	public Belezenje belezenje;
	public KoncnaEksplozija eksplozija;
	IzbiraRakete izbiraRakete;
	public KonecIgre konecIgre;
	int popravi = 200;
	float kSkode = 100;
	public Pauza pauza;
	int mnozenje = 1;
	bool konecPrvic = true, zacetniBoost;
	AudioSource diamantZvok;
	bool zvok;
	public bool zgresenDiamant;
	public int steviloVklopovScita;
	float casZacetkaIgre;
	public int razstreljeniMeteoriti;
	bool pobranDiamant;

	void Start () {

		// A saved "Zvok" value of 0 means sound is on; zvok then gates every later sound effect.
		if (PlayerPrefs.GetInt ("Zvok") == 0) {
			Camera.main.transform.GetChild (0).GetComponent<AudioSource> ().enabled = true;
			zvok = true;
		}

		diamantZvok = GetComponent<AudioSource> ();
			
		oklepRakete = oklep [PlayerPrefs.GetInt ("Izbira")];

		// A boost chosen before the run has the same effects as a Boost pickup but no expiry time;
		// Update ends it by distance instead.
		if (PlayerPrefs.GetInt ("IzbiraBoost") == 1) {
			scit.vklop ();
			boostScitAktiven = true;
			ekran.boost = true;
			boostAktiven = true;
			zacetniBoost = true;
			Camera.main.transform.GetChild (0).GetComponent<AudioSource> ().pitch = 3f;
		}
		casZacetkaIgre = Time.time;
	}

	void Update(){

		cas = Time.time;

		// The starting boost ends after 1500 distance units and the saved choice is cleared, so it
		// applies to one run only.
		if (zacetniBoost && belezenje.Razdalja > 1500) {
			zacetniBoost = false;
			boostScitAktiven = false;
			scit.izklop ();
			boostAktiven = false;
			Camera.main.transform.GetChild (0).GetComponent<AudioSource> ().pitch = 1.71f;
			ekran.boost = false;
			// Goal keys use 3 for newly reached; a stored 2 is left untouched, here and in konec.
			if (PlayerPrefs.GetInt ("Goal8") != 2) {
				PlayerPrefs.SetInt ("Goal8", 3);
			}
			PlayerPrefs.SetInt ("Boost", 0);
			PlayerPrefs.SetInt ("IzbiraBoost", 0);
		}

		// konecPrvic makes konec run once even while damage stays at or above the armor value.
		if (skoda >= oklepRakete && konecPrvic) {
			konecPrvic = false;
			konec ();

		}

		if (casSpremembaMagnet < cas) {
			magnetAktiven = false;
			glow.izklop ();
			casSpremembaMagnet = cas + 100000;
		}

		if (casSpremembeMnozenja < cas) {		
			mnozenje = 1;
			diamantSpawn.multiplier = false;
			glow.izklop ();
			casSpremembeMnozenja = cas + 100000;
		}

		// casSpremembaBoost is not reset here, so this block repeats every frame until the shield
		// check below pushes it ahead half a second later.
		if (casSpremembaBoost < cas) {
			boostAktiven = false;
			ekran.boost = false;
			Camera.main.transform.GetChild (0).GetComponent<AudioSource> ().pitch = 1.71f;
		}

		// Example: a boost picked up at cas 10 sets expiry 14, so speed ends after 14 and the
		// boost shield after 14.5.
		if (casSpremembaBoost + casScitBoost < cas) {
			boostScitAktiven = false;
			if (scitAktiven) {
				preveriAktivnost = true;
			} else {
				scit.izklop ();
			}
			casSpremembaBoost = cas + 100000;
		}

		if (casSpremembeScit < cas) {
			scitAktiven = false;
			if (boostScitAktiven) {
				preveriAktivnost = true;
			} else {
				scit.izklop ();
			}
			casSpremembeScit = cas + 100000;
		}

		if (preveriAktivnost && !scitAktiven && !boostScitAktiven) {
			preveriAktivnost = false;
			scit.izklop ();
		}

		// Stays true until vklopScita resets tempDiamant, so prikazi is called every frame until
		// then.
		if (tempDiamant >= diamantScit) {
			scitGumb.gameObject.SetActive (true);
			scitGumb.prikazi ();
		}
	}

	void OnCollisionEnter(Collision trk){
		// Meteor collisions only count hits and light the health lamp; damage arrives through
		// velikost.
		if (trk.gameObject.tag == "Meteorit") {
			spremembaZdravjaLuc.vklop (true);
			meteorit += 1;
		}
	}

	void OnTriggerEnter(Collider trk){
		if (trk.gameObject.tag == "Diamant") {
			if (zvok) {
				diamantZvok.pitch = 1f;
				diamantZvok.enabled = false;
				diamantZvok.enabled = true;
			}
			// Diamond tags are worth 1, 2 and 3 times mnozenje; for example, Diamant3 under the
			// multiplier adds 6 to the total and to the shield counter.
			diamant += mnozenje;
			tempDiamant += mnozenje;
			diamantPrikaz ();
			pobranDiamant = true;
		}
		if (trk.gameObject.tag == "Diamant2") {
			if (zvok) {
				diamantZvok.pitch = 1.12f;
				diamantZvok.enabled = false;
				diamantZvok.enabled = true;
			}
			diamant += mnozenje * 2; 
			tempDiamant += mnozenje * 2;
			diamantPrikaz ();
			pobranDiamant = true;
		}
		if (trk.gameObject.tag == "Diamant3") {
			if (zvok) {
				diamantZvok.pitch = 1.25f;
				diamantZvok.enabled = false;
				diamantZvok.enabled = true;
			}
			diamant += mnozenje * 3;
			tempDiamant += mnozenje * 3;
			diamantPrikaz ();
			pobranDiamant = true;
		}
		if (trk.gameObject.tag == "Magnet") {
			// Effect lasts 15 seconds from pickup; another pickup restarts the timer.
			magnetAktiven = true;
			casSpremembaMagnet = cas + casMagnetAktiven;
			glow.vklop (1);
		}
		if (trk.gameObject.tag == "Multiplier") {
			// kMnozenja is 2, so diamonds count double for 15 seconds.
			mnozenje = (int)kMnozenja;
			casSpremembeMnozenja = cas + casMultiAktiven;
			diamantSpawn.multiplier = true;
			glow.vklop (2);
		}
		if (trk.gameObject.tag == "Boost") {
			scit.vklop ();
			boostScitAktiven = true;
			ekran.boost = true;
			boostAktiven = true;
			// A second boost during an active one moves its expiry to 4 seconds from now.
			casSpremembaBoost = cas + casBoostAktiven;
			Camera.main.transform.GetChild (0).GetComponent<AudioSource> ().pitch = 3f;
		}
		if (trk.gameObject.tag == "Popravilo") {
			// A repair removes 200 damage, clamped at 0, and refreshes the health display.
			skoda -= popravi;
			if (skoda < 0) skoda = 0;
			zdravje ();
			spremembaZdravjaLuc.vklop (false);
			if (zvok) {
				Camera.main.transform.GetChild (7).GetComponent<AudioSource> ().enabled = false;
				Camera.main.transform.GetChild (7).GetComponent<AudioSource> ().enabled = true;
			}
		}
			
	}

	/// <summary>
	/// Damage is size times 100, truncated; for example, 1.37 adds 137. Nothing is added while
	/// either shield flag is set.
	/// </summary>
	public void velikost(float velikost){
		if (!boostScitAktiven && !scitAktiven) {
			skoda += (int)(velikost * kSkode);
			zdravje ();
		}
	}

	void zdravje(){
		zdravjeDno.dno (skoda, oklepRakete);
		zdravjeSredina.sredina (skoda, oklepRakete);
		zdravjeVrh.vrh (skoda, oklepRakete);
	}

	public void diamantPrikaz(){
		diamantNapis.diamant = diamant;
		diamantDno.dno (tempDiamant);
		diamantSredina.sredina (tempDiamant);
		diamantVrh.vrh (tempDiamant);
	}

	/// <summary>
	/// Spends the shield counter (tempDiamant, not the diamant total) for 7 seconds of shield.
	/// </summary>
	public void vklopScita(){
		scit.vklop ();
		tempDiamant = 0;
		diamantPrikaz ();
		casSpremembeScit = cas + casScitAktiven;
		scitAktiven = true;
	}

	/// <summary>
	/// Best records are overwritten only when beaten, and run totals are added to the cumulative
	/// counters.
	/// </summary>
	void konec(){
		if (zvok) {
			
			Camera.main.transform.GetChild (1).GetComponent<AudioSource> ().enabled = true;
			Camera.main.transform.GetChild (0).GetComponent<AudioSource> ().enabled = false;

		}
		pauza.konec = true;
		eksplozija.gameObject.SetActive (true);
		eksplozija.transform.position = transform.position;
		if (belezenje.Razdalja > PlayerPrefs.GetInt ("NajdaljsiLet")) {
			PlayerPrefs.SetInt ("NajdaljsiLet", (int)belezenje.Razdalja);
		}
		if (diamant > PlayerPrefs.GetInt ("NajvecDiamantov")) {
			PlayerPrefs.SetInt ("NajvecDiamantov", diamant);
		}
		PlayerPrefs.SetInt ("SteviloIger", PlayerPrefs.GetInt ("SteviloIger") + 1);
		PlayerPrefs.SetInt ("SkupnaRazdalja", PlayerPrefs.GetInt ("SkupnaRazdalja") + (int)belezenje.Razdalja);
		PlayerPrefs.SetInt ("ZadetiMeteoriti", PlayerPrefs.GetInt ("ZadetiMeteoriti") + meteorit);
		PlayerPrefs.SetInt ("SteviloDiamantov", PlayerPrefs.GetInt ("SteviloDiamantov") + diamant);
		PlayerPrefs.SetInt ("VsiDiamanti", PlayerPrefs.GetInt ("VsiDiamanti") + diamant);
		if (!pobranDiamant && PlayerPrefs.GetInt ("Goal6") != 2) {
			PlayerPrefs.SetInt ("Goal6", 3);
		}
		if (diamant != 0 && !zgresenDiamant && PlayerPrefs.GetInt ("Goal7") != 2) {
			PlayerPrefs.SetInt ("Goal7", 3);
		}
		if (steviloVklopovScita >= 4 && PlayerPrefs.GetInt ("Goal10") != 2) {
			PlayerPrefs.SetInt ("Goal10", 3);
		}
		// Play time is added in whole seconds since Start.
		PlayerPrefs.SetInt ("CasIgranja", PlayerPrefs.GetInt ("CasIgranja") + (int)(Time.time - casZacetkaIgre));
		PlayerPrefs.SetInt ("RazstreljeniMeteoriti", PlayerPrefs.GetInt ("RazstreljeniMeteoriti") + razstreljeniMeteoriti);
		if (razstreljeniMeteoriti >= 30 && PlayerPrefs.GetInt ("Goal12") != 2) {
			PlayerPrefs.SetInt ("Goal12", 3);
		}
		if (meteorit >= 9 && PlayerPrefs.GetInt ("Goal15") != 2) {
			PlayerPrefs.SetInt ("Goal15", 3);
		}
		GetComponent<IzbiraRakete> ().konec = true;
		konecIgre.gameObject.SetActive (true);
		konecIgre.konec = true;
		belezenje.konec = true;
		// Deactivating the rocket stops its Update and collision callbacks once the end-of-game
		// objects are activated.
		gameObject.SetActive (false);
		Debug.Log (PlayerPrefs.GetInt ("CasIgranja"));
	}
}
