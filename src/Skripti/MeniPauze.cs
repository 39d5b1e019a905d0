using UnityEngine;

/// <summary>
/// The menu moves along local z between -0.85 (closed) and 0 (open). The game is held at timeScale
/// 0 while the menu opens and stays open.
/// </summary>
public class MeniPauze : MonoBehaviour {
	float hitrost = 2f;									// Hitrost glede na Update funkcijo

	bool razsiritev;									// Spremenljivke za preverjanje razsiritve/skrcitve
	bool skrcenje;
	/// <summary>
	/// Taken in razsiri before timeScale becomes 0. Time.deltaTime is 0 after that, and opening
	/// would never move.
	/// </summary>
	float deltaTime;
	bool razsirjeno;
	
	Vector2 dotik;										// Spremenljivke za dotik na eni tocki in smer dimenzij
	int sirina;
	int visina;
	bool touch;

	public PrehodIgra prehodIgra;

	bool zvok;

	bool izklopljenZvokScit;							// Pri razsiritvi menija, se ob vklopu zvoca na meniju, vklopita tudi ta dva, ker sta GO ze prizgana
	bool izklopljenZvokPowerup;

	void Awake(){
		if(PlayerPrefs.GetInt("Zvok") == 0)
			zvok = true;

		sirina = Screen.width;										// Shranjevanje dimenzij za dostop gumbov
		visina = Screen.height;
	}

	void Update () {
		// razsiri ignores the call while the menu is moving, but nadaljuj is called even then.
		if(Input.GetKeyDown(KeyCode.Escape)){									// Sprememba med pritiskom na android back gumb
			if(!razsirjeno)
				razsiri();
			else nadaljuj();
		}

		if(razsiritev){															// Ce je true razsiritev
			if(transform.localPosition.z < 0)									// Premikanje dokler se ne razsiri
				transform.Translate(0, 0, hitrost * deltaTime);
			else{
				transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, 0);		// Nastavitev vrednosti v prvotne (zaradi potencialne napake)
				razsiritev = false;																					// Sproscenje premika
				razsirjeno = true;																					// Sproscenje gumbov
			}
		}

		// Closing waits until an opening in progress has finished.
		if(skrcenje && !razsiritev){											// Ce se menu skrci
			if(transform.localPosition.z > -0.85f)								// Premikanje dokler se ne skrci
				transform.Translate(0, 0, -hitrost * Time.deltaTime);
			else{
				transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, -0.85f);	// Nastavitev vrednosti v prvotne (zaradi potencialne napake)
				skrcenje = false;																					// Sproscenje premika
			}
		}

		if(razsirjeno){														// Sproscanje gumbov v primeru da se menu razsiri
			if(Input.touchCount >= 1){										// Preverjanje touch-a
				dotik = Input.touches[0].position;

				// touch latches after any button fires. No other button reacts until no finger is
				// on the screen and the else branch clears it.
				if(dotik.x > sirina - sirina/5.1f && dotik.y < visina/9.3f && !touch){						// Gumb X
					nadaljuj();
					touch = true;																			// Ostali gumbi ne morejo biti touchani, dokler ni | false |
				}
				// The other buttons are stacked in the right 16% of the width, from the bottom up:
				// Exit, Restart, Continue.
				if(dotik.x > sirina - sirina/6.1f && !touch){												// Pomagal sem si z ETA-jem. Izracunan je na nasem zaslonu
					if(dotik.y > visina/9.3f && dotik.y < visina/4.77f){									// Gumb za Exit
						if(zvok){																			// Ponovno vklop zvoka na gumbih
							Camera.main.GetComponent<AudioSource>().enabled = false;
							Camera.main.GetComponent<AudioSource>().enabled = true;
						}
						izhod();
						touch = true;
					}
					if(dotik.y > visina/4.77f && dotik.y < visina/3.21f){									// Gumb za Restart
						if(zvok){
							Camera.main.GetComponent<AudioSource>().enabled = false;
							Camera.main.GetComponent<AudioSource>().enabled = true;
						}
						ponovi();
						touch = true;
					}
					if(dotik.y > visina/3.21f && dotik.y < visina/2.38f){									// Gumb za Continue
						if(zvok){
							Camera.main.GetComponent<AudioSource>().enabled = false;
							Camera.main.GetComponent<AudioSource>().enabled = true;
						}
						nadaljuj();
						touch = true;
					}
				}
			}else{
				touch = false;																		// Potrditev, da dotika ni || prstek ne drzi ekrana
			}
		}
	}

	/// <summary>
	/// Does nothing while the menu is moving. It remembers which of the camera children 5 and 6
	/// were playing, so nadaljuj turns back on only those.
	/// </summary>
	public void razsiri(){																			// Ko pritisnemo na gumb za premor
		if(!skrcenje && !razsiritev){																// Ce se ne skrci ali razsiri -> (recimo ce drzimo gumb dolgo)
			if(zvok){																				// Visja od kontrole nad zvokom
				Camera.main.GetComponent<AudioSource>().enabled = false;							// Takoj se izklopi zvok gumba
				Camera.main.GetComponent<AudioSource>().enabled = true;
				Camera.main.transform.GetChild(0).GetComponent<AudioSource>().enabled = false;		// Izklop vzporednega zvoka v ozadju

				if(Camera.main.transform.GetChild(5).GetComponent<AudioSource>().enabled){			 // Ce je GO povecave acitven, bomo izklopili zvok	
					izklopljenZvokPowerup = true;
					Camera.main.transform.GetChild(5).GetComponent<AudioSource>().enabled = false;
				}
				if(Camera.main.transform.GetChild(6).GetComponent<AudioSource>().enabled){			// Ce je GO zascite acitven, bomo izklopili zvok
					izklopljenZvokScit = true;
					Camera.main.transform.GetChild(6).GetComponent<AudioSource>().enabled = false;
				}
			}
				
			// For example, at 60 fps the stored 0.0167 moves the menu 0.033 per frame, so opening
			// from -0.85 takes about 26 frames.
			deltaTime = Time.deltaTime;										// deltaTime je shranjen in uporabljen zgoraj, ker je pri timeScale 0 premik sicer ustavljen
			Time.timeScale = 0f;											// Pavziranje runtime-a igre, ob povecavi menija
			razsiritev = true;												// Premik menija
		}
	}

	///////////////////////////// Možnosti menija

	void nadaljuj(){																					// Skrci meni in pomakni na svoje pozicije ter onemogoči kontrole
		// timeScale goes back first because closing uses Time.deltaTime.
		Time.timeScale = 1f;
		skrcenje = true;
		// Cleared at once so menu buttons stop responding while the menu closes.
		razsirjeno = false;																				// Sprejmanje dotikov namenjenih premiku menija

		if(zvok){
			Camera.main.GetComponent<AudioSource>().enabled = false;									// Ponovno vklopi zunanji zvok, v primeru če je izklopljen
			Camera.main.GetComponent<AudioSource>().enabled = true;										// Klikne prav tako zvok gumba, ki ga na koncu izklopi
			Camera.main.transform.GetChild(0).GetComponent<AudioSource>().enabled = true;

			if(izklopljenZvokPowerup){																	// Ponovno aktivira GO, ki je bil prej izklopljen
				izklopljenZvokPowerup = false;															
				Camera.main.transform.GetChild(5).GetComponent<AudioSource>().enabled = true;
			}
			if(izklopljenZvokScit){																		// Ponovno aktivira GO, ki je bil prej izklopljen
				izklopljenZvokScit = false;
				Camera.main.transform.GetChild(6).GetComponent<AudioSource>().enabled = true;
			}
		}
	}

	void izhod(){																						// Priblizaj = true pomeni, da se priblizujejo koordinate mikroigre z glavnim menijem
		// The game was paused by the open menu, so timeScale is restored here.
		Time.timeScale = 1f;
		prehodIgra.priblizaj = true;
	}

	void ponovi(){
		// timeScale is global and is not reset by loading a level.
		Time.timeScale = 1f;																			// Povrni normalno hitrost igre
		Application.LoadLevel(Application.loadedLevel);												// Nalaganje trenutnega levela
	}

	///////////////////////////// Funkciji menija

	public void back(){																				// Razsiri ali skrci meni, ce se ta ravno ne premika
		if(!razsiritev && !skrcenje){
			if(razsirjeno)
				nadaljuj();
			else razsiri();
		}
	}

	void OnApplicationPause (bool pauza){
		if(pauza){
			Time.timeScale = 0f;
			// Cancels closing, because razsiri refuses to run while skrcenje is true. Leaving the
			// app always ends with the menu opening.
			skrcenje = false;																// Ce se meni ravno skrcuje, se ponovno razsiri
			razsiri();
		}
	}
}
