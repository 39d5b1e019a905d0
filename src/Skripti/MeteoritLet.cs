using UnityEngine;

/// <summary>
/// The meteor is pushed by a constant force, and spin and size are random. Forces change with boost
/// and with distance when it enters the screen trigger.
/// </summary>
public class MeteoritLet : MonoBehaviour {
	bool trkRaketa;
	bool trkIzstrelek;

	int diamantSum = 2;

	/// <summary>
	/// In FixedUpdate, Time.deltaTime returns the fixed timestep.
	/// </summary>
	float deltaTime;														// Fixed deltaTime, da se ta ne spreminja vsake opreacije drugače

	float maxSilaY = -10f;
	float minSilaY = -1f;

	float maxVelikost = 0.6f;
	float rotacija = 300f;
	float povecanje;
	float maxSilaX = 0.4f;

	float silaX;
	float silaY = -2f;
	float silaXBoost;
	float silaYBoost;
	/// <summary>
	/// For example, silaY -2 becomes -12 under boost.
	/// </summary>
	float kMnozenjaBoost = 6f;												// Pri boostu se meteoriti zadanejo hitreje

	/// <summary>
	/// Holds the forces without boost, so OnTriggerStay can restore them when boost ends.
	/// </summary>
	float tempSilaX;														// Pri pavzi prejsnji setup pomeni brez boosta, kar se tukaj shranjuje
	float tempSilaY;

	float rotacijaX;
	float rotacijaY;
	float rotacijaZ;

	Trk raketa;

	void Start () {
		silaX = Random.Range (-maxSilaX, maxSilaX);
		// Added to every axis on top of the prefab scale, so the meteor grows by 0 to 0.6.
		povecanje = Random.Range(0, maxVelikost);
		rotacijaX = Random.Range(-rotacija, rotacija);
		rotacijaY = Random.Range(-rotacija, rotacija);
		rotacijaZ = Random.Range(-rotacija, rotacija);

		tempSilaX = silaX;
		tempSilaY = silaY;
		silaXBoost = silaX*kMnozenjaBoost;
		silaYBoost = silaY*kMnozenjaBoost;
		
		transform.localScale += new Vector3(povecanje, povecanje, povecanje);							// Povečanje meteorita
	}

	void FixedUpdate () {
		deltaTime = Time.deltaTime;																		// FixedUpdate in deltaTime, prosi vsake 0.02 sekund
		
		rigidbody.AddForce(new Vector3(silaX, silaY, 0));												// Premikanje meteorita
		transform.Rotate (new Vector3(rotacijaX * deltaTime, rotacijaY * deltaTime, rotacijaZ * deltaTime));	// Rotacija meteorita
	}

	void OnCollisionEnter(Collision trk){																// Preverjanje če je prišlo do trka rakete
		// trkRaketa makes the sound and the size report happen only once per meteor.
		if(trk.gameObject.tag == "Raketa" && !trkRaketa){								// V primeru, da je prišlo do trka
			// Zvok 0 means sound is on. Turning the source off and on replays the explosion for
			// each hit.
			if(PlayerPrefs.GetInt("Zvok") == 0){
				Camera.main.transform.GetChild(2).GetComponent<AudioSource>().enabled = false;			// -||- če je zvok vklopljen, se sproži explosion, ki se mora reset-irat, za vsak zvok
				Camera.main.transform.GetChild(2).GetComponent<AudioSource>().enabled = true;
			}
			trk.gameObject.GetComponent<Trk>().velikost(transform.localScale.x);						// pošlje velikost meteorita, ki jo uporabi za koncno animacijo
			trkRaketa = true;																			// trkRaketa uporabljena za preverjanje trka, ki se spusti ob izstrelku
		}
	}

	void OnTriggerStay(Collider col){															// V v Trigger zoni
		if(col.gameObject.tag == "Ekran") {														// Če je tag Ekran
			if(col.gameObject.GetComponent<NaEkranu>().boost){									// Pridobivanje boosta
				silaX = silaXBoost;																// Pridobivanje povecanja hitrosti
				silaY = silaYBoost;
			}else{
				silaX = tempSilaX;																// Vrnitev v prvotno
				silaY = tempSilaY;
			}

			// trkIzstrelek is set in OnTriggerEnter. The reward happens here because the Ekran
			// collider gives the NaEkranu and Trk references. Each shot meteor adds 2 to both
			// diamond counters.
			if(trkIzstrelek){																	// V primeru, ko je meteorit zadet z izstrelkom
				raketa = col.gameObject.GetComponent<NaEkranu>().raketa;						// Pridobivanje referenc na NaEkranu in raketo

				raketa.diamant += diamantSum;													// Pridobivanje diamantov za razstreljen meteorit
				raketa.tempDiamant += diamantSum;
				raketa.diamantPrikaz();
				raketa.razstreljeniMeteoriti++;
				col.gameObject.GetComponent<DodatniDiamanti>().napis = 2;						// Spridobivanje je tako objekt kot tekst

				if(PlayerPrefs.GetInt("Zvok") == 0){
					Camera.main.transform.GetChild(3).GetComponent<AudioSource>().enabled = false;	// -||- če je zvok vklopljen, se sproži explosion, ki se mora reset-irat, za vsak zvok
					Camera.main.transform.GetChild(3).GetComponent<AudioSource>().enabled = true;
				}
				
				Destroy(gameObject);															// Uničenje meteorita
			}
		}
	}

	void OnTriggerExit (Collider col){															// Po izhodu iz Trigger zone
		if(col.gameObject.tag == "Ekran")														// Če je tag Ekran
			Destroy(gameObject);																// Potem uničenje meteorita
	}

	void OnTriggerEnter (Collider col){															// V v Trigger zoni
		if(col.gameObject.tag == "Izstrelek")													// Če je tag Izstrelek
			trkIzstrelek = true;																// Sprostitev za razstrelitev meteorita

		if(col.gameObject.tag == "Ekran"){														// Če je tag Ekran
			// Speed grows with distance and is 0 at distance 0. At 320, maxSilaY = -320/6 ≈ -53.3,
			// minSilaY = -320/11 ≈ -29.1, and maxSilaX = 320/23.2 ≈ 13.8.
			maxSilaY = -col.GetComponent<Belezenje>().Razdalja / (5f+(col.GetComponent<Belezenje>().Razdalja/320));		// Hitrost meteorita se povecuje glede na Y razdalio
			minSilaY = -col.GetComponent<Belezenje>().Razdalja / (10f+(col.GetComponent<Belezenje>().Razdalja/320));
																																// X hitrost, ki ne pomaga pri hitrosti ampak pri oviranju igralca
			maxSilaX = col.GetComponent<Belezenje>().Razdalja / (20f+(col.GetComponent<Belezenje>().Razdalja/100));
			silaX = Random.Range (-maxSilaX, maxSilaX);											// Pridejo random hitrosti
			silaY = Random.Range (minSilaY, maxSilaY);
			// Cleared on entering the screen trigger.
			trkIzstrelek = false;																// False trk izstrelka, da gre ob novem spawnom izstrelku na false
		}
	}
	
}
