using UnityEngine;
using System.Collections;

public class IzstrelekSpawn : MonoBehaviour {
	public Glow glow;
	public GameObject izstrelek;

	int maxIzstrelkov = 10;
	ArrayList kloni = new ArrayList();

	float odstopanjeY = 0.5f;
	Vector2 dotik;
	float raketaX;
	float raketaY;

	float preostaliCas;
	float trajanjeGuns = 15f;
	bool first = true;

	float casMedSpawn = 0.4f;
	float naslednjiSpawn;

	public GameObject gunsTutorial;
	bool tutorial;

	float najnizjiDotik = 1f;
	float visinaVidnega = 4.5f;
	
	void Awake(){
		if(PlayerPrefs.GetInt("GunsTutorial") == 0)
			tutorial = true;
	}

	/// <summary>
	/// Shooting lasts 15 s from the first Update after the component is enabled. While the tutorial
	/// holds timeScale at 0, Time.time stops, so that window does not run out.
	/// </summary>
	void Update (){
		if(tutorial){
			Time.timeScale = 0f;
			gunsTutorial.SetActive(true);
		}

		if(first){																// Takoj, ko se kanonček premakne, se prižge na raketi
			glow.vklop(3);
			// first is set back to true when the window ends, so enabling the component again
			// starts a fresh 15 s window.
			preostaliCas = Time.time + trajanjeGuns;
			first = false;
		}
		
		if(Time.time < preostaliCas){											// V primeru, da je še kanon na raketi
			if(Input.touchCount >= 1 && Time.time > naslednjiSpawn){ 			// Upoštevanje prvega prstka in s tem pogojem naprav ne izstrelku preveč hitro
				raketaX = gameObject.GetComponent<NaEkranu>().RaketaX();		// Pridobitev x in y koordinate rakete
				raketaY = gameObject.GetComponent<NaEkranu>().RaketaY()+odstopanjeY;

				dotik = Input.touches[0].position;

			    // Touch y is scaled from pixels to 0..4.5 units. For example, 1280 px on a 1920 px
			    // screen gives 3.0. A shot needs that value to be above rocket y + 0.5 + 1.
			    if(visinaVidnega*dotik.y / Screen.height > raketaY + najnizjiDotik){		// Preverjanje, da se mora to zgoditi zgoraj na ekranu glede na mek offset
					if(tutorial){
						Time.timeScale = 1f;
						gunsTutorial.SetActive(false);
						tutorial = false;
						PlayerPrefs.SetInt("GunsTutorial", 1);
					}

					kloni.Add(Instantiate(izstrelek, new Vector3(raketaX, raketaY, 0), transform.rotation));	// Dodajanje izstrelka in shranjevanje zapisa, da se kasneje lahko uniči
					naslednjiSpawn = Time.time + casMedSpawn;
			    }
			}
		}else{																	// V primeru, da time preteče
			glow.izklop();
			first = true;
			gameObject.GetComponent<IzstrelekSpawn>().enabled = false;
		}
		
		// At most one shot is added and one removed per frame, so the list holds 10 shots, 11 only
		// for a moment.
		if(kloni.Count > maxIzstrelkov){										// Razduževalnik v swimming poolu
			Destroy(kloni[0] as GameObject);
			kloni.RemoveAt(0);
		}
	}
}
