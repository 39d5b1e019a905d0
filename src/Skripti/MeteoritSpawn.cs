using UnityEngine;
using System.Collections;

public class MeteoritSpawn : MonoBehaviour {
	NaEkranu ekran;
	public GameObject meteorit1;															// Meteorit1
	public GameObject meteorit2;															// Meteorit2
	public Belezenje belezenje;

	ArrayList kloni = new ArrayList();														// Shranjevanje zapisov za uničenje

	/// <summary>
	/// Only the oldest meteor is destroyed per frame, while up to two can spawn, so the count can
	/// stay above 20 for a few frames.
	/// </summary>
	int maxMeteoritov = 20;																	// Pri 20, se pojavi componenta in 21. se prva uniči, in samo ta

	float mejaSpawnX = 1.6f;
	float mejaSpawnZ = 0.05f;
	float visinaSpawn = 7;

	float maxCasMedSpawn = 1.8f;															// Max čas meteorita je pri začetku (0 razdalja) te vrednosti
	float minCasMedSpawn = 0.9f;															// Min čas meteorita ves čas ostan to vrednost
	float casMedSpawn;																		// Trenutni čas med spawn meteoritov

	float naslednjiSpawn;																	// Čas, ki klonira naslednji meteorit
	float naslednjiSpawnBoost;																// Čas med spawn meteoritov pri boostu

	float mejaSpremembe = 200;																// Ob meji 200, se bo menjal maxCasMedSpawn

	float razdalja;																			// Razdalja preteklega letenja

	float casMaxSpremembe = 0.7f;															// Ob teh meteoritih je čas med novim spawn-om enak
	float kSpremembe = 78;																	// Vrednost, ki privede čas med spawn-om do maxCasMerSpawn, ob meji meteoritov

	float casMedSpawnBoost = 0.3f;															// Ob boostu se izvrede ta čas med spawn meteoritov

	float casPredZacetkom = 4f;
	float casZacni;																			// Čas, ko se začne spawnanje meteoritov
	bool zacni;																				// Ali se je spawnanje že začelo

	void Start(){
		// While Tutorial is 0, the first meteor comes after 31 s instead of 4 s.
		if(PlayerPrefs.GetInt("Tutorial") == 0)												// Tutorial je pridobljen s te strani
			casPredZacetkom = 31;

		ekran = gameObject.GetComponent<NaEkranu>();

		casZacni = Time.time + casPredZacetkom;												// Nastavitev casZacni, ki mora biti prevzeta
	}

	void Update () {
		if(!zacni){																			// Ce ni ze zacetek
			if(Time.time > casZacni){														// Takoj ko je cas prekoracen, se doda true
				zacni = true;
			}
		}else{
			razdalja = belezenje.Razdalja;													// Pridobivanje razdalje

			// One step per frame at most. Each threshold of 200, 300, 400 and so on cuts max by
			// kSpremembe/threshold and min by half that. For example, at 200, max is 1.8 - 0.39 =
			// 1.41 and min is 0.9 - 0.195 = 0.705.
			if(razdalja > mejaSpremembe){													// Pri novi meji se meja aumaticno povisa +100
				// Once max is below 0.7, each step divides kSpremembe by 1.5, so max falls more
				// slowly.
				if(maxCasMedSpawn < casMaxSpremembe){										// Ce ni ze dosezen cas max spremembe
					kSpremembe /= 1.5f;														// Ta vrednost pocasni hitrost doseganja dostopanja tega casa
				}
				maxCasMedSpawn -= kSpremembe / mejaSpremembe;								// V primeru, da je ta ze dosezen, ta vedno porabi enako trajanje na meji
				
				// A step can leave min slightly negative. The next step sets it to 0.
				if(minCasMedSpawn > 0)														// Dokler je minCasMedSpawn vecji od 0, se zmanjsuje
					minCasMedSpawn -= kSpremembe/2 / mejaSpremembe;
				else minCasMedSpawn = 0;													// Ce ze sko na 0, se da na 0

				mejaSpremembe += 100;

				// Beyond 1700 each step takes off 0.05 more, and beyond 2000 only 0.01.
				if(razdalja > 1700){														// Dodatno zmanjsevanje casa med spawn-i pri velikih razdaljah
					if(razdalja > 2000){
						maxCasMedSpawn -= 0.01f;
					}else{
						maxCasMedSpawn -= 0.05f;
					}
				}
			}

			if(Time.time > naslednjiSpawn){													// Random spawn med dvema meteoritoma
				// The integer Random.Range excludes 2, so each prefab has an even chance.
				if(Random.Range (0,2) == 0){												// Naključna izbira meteorita
					kloni.Add(Instantiate(meteorit1, new Vector3(Random.Range(-mejaSpawnX,mejaSpawnX), visinaSpawn, Random.Range(-mejaSpawnZ,mejaSpawnZ)), transform.rotation));
				}else{
					kloni.Add(Instantiate(meteorit2, new Vector3(Random.Range(-mejaSpawnX,mejaSpawnX), visinaSpawn, Random.Range(-mejaSpawnZ,mejaSpawnZ)), transform.rotation));
				}
				casMedSpawn = Random.Range (minCasMedSpawn, maxCasMedSpawn);				// casMedSpawn je rangiran med minimum in maximum
				naslednjiSpawn = Time.time + casMedSpawn;									// Izračunavanje časa naslednjega spawn-a
			}

			// Boost adds a second spawn stream every 0.3 s on top of the normal one.
			if(ekran.boost && Time.time > naslednjiSpawnBoost){																// Podvojen spawn je gostejši pri boostu
				if(Random.Range (0,2) == 0){																				// Naključna izbira meteorita
					kloni.Add(Instantiate(meteorit1, new Vector3(Random.Range(-mejaSpawnX,mejaSpawnX), visinaSpawn, Random.Range(-mejaSpawnZ,mejaSpawnZ)), transform.rotation));
				}else{
					kloni.Add(Instantiate(meteorit2, new Vector3(Random.Range(-mejaSpawnX,mejaSpawnX), visinaSpawn, Random.Range(-mejaSpawnZ,mejaSpawnZ)), transform.rotation));
				}
				naslednjiSpawnBoost = Time.time + casMedSpawnBoost;															// Čas naslednjega spawn-a pri boostu
			}
			
			if(kloni.Count > maxMeteoritov){																				// V primeru, da je narejenih več kot 20 meteoritov, se najstarejši uniči
				Destroy(kloni[0] as GameObject);																			// Razduzilnik v swimming bazenu
				kloni.RemoveAt(0);
			}
		}
	}
}
