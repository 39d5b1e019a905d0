/*
 * Spawns diamonds in vertical runs: after a 4-second delay it opens groups at random intervals,
 * each with a column, a run length and a diamond type, then drops one diamond per short interval
 * until the run is used up. The type unlocks with the distance read from Belezenje, spacing
 * shortens while the screen's NaEkranu reports boost, and multiplier adds a parallel column. One
 * oldest clone is destroyed per frame while more than 30 are tracked.
 */
using UnityEngine;
using System.Collections;

public class DiamantSpawn : MonoBehaviour {

	public GameObject diamant, diamant2, diamant3;
	public Belezenje belezenje;
	public bool multiplier;
	private NaEkranu ekran;
	private ArrayList kloni = new ArrayList();
	private float naslednjiSpawn, casMedSpawn, naslednjiSpawnSkupine, spawnX, casMedDiamantiBoost, casZacni;
	private int velikostSkupine, vrstaDiamanta;
	private bool podvoji, zacni;
	private int maxDiamantov = 30, minVelikostSkupine = 4, maxVelikostSkupine = 8;
	private float casMedDiamanti = 0.18f, maxCasMedSpawn = 3f, minCasMedSpawn = 10f;
	private float mejaSpawnX = 1.3f, visinaSpawn = 7f, kMnozenjaBoost = 3f;
	private float prvaRazdalja = 750f, drugaRazdalja = 1500f, razdaljaMultiplier = 0.4f, casPredZacetkom = 4f;
	
	// Use this for initialization
	private void Start () {
	
		casMedDiamantiBoost = casMedDiamanti / kMnozenjaBoost;
		
		ekran = gameObject.GetComponent<NaEkranu>();
		
		casMedSpawn = Random.Range (0f, maxCasMedSpawn);
		// The first group time falls within 3 seconds, before the delay ends, so the first group
		// opens on the first frame after the delay.
		naslednjiSpawnSkupine = Time.time + casMedSpawn;
		
		casZacni = Time.time + casPredZacetkom;
	}
	
	// Update is called once per frame
	private void Update () {
		
		if (!zacni) {
			if (Time.time > casZacni) {
				zacni = true;
			}
		} else {
			// At most one diamond per frame; with boost the gap is 0.18 / 3 = 0.06 s instead of
			// 0.18 s.
			if (velikostSkupine > 0 && Time.time > naslednjiSpawn) {
				generiraj (spawnX);
				if (podvoji) {
					// The twin sits 0.4 units toward the centre, so x = 1.3 gives 0.9 and it stays
					// inside ±1.3.
					if (spawnX >= 0) {
						generiraj (spawnX - razdaljaMultiplier);
					} else {
						generiraj (spawnX + razdaljaMultiplier);
					}
				}
				if (ekran.boost) {
					naslednjiSpawn = Time.time + casMedDiamantiBoost;
				} else {
					naslednjiSpawn = Time.time + casMedDiamanti;
				}
				velikostSkupine -= 1;
			}
			
			if (Time.time > naslednjiSpawnSkupine) {
				spawnX = Random.Range (-mejaSpawnX, mejaSpawnX);
				// Integer Random.Range excludes its upper bound, hence the +1: runs are 4 to 8
				// diamonds, lasting at most 8 × 0.18 = 1.44 s.
				velikostSkupine = Random.Range (minVelikostSkupine, maxVelikostSkupine + 1);
				// The gap before the next group is drawn between 3 and 10 seconds.
				casMedSpawn = Random.Range (minCasMedSpawn, maxCasMedSpawn);
				naslednjiSpawnSkupine = Time.time + casMedSpawn;
				
				vrstaDiamanta = 1;
				if (belezenje.Razdalja > prvaRazdalja) {
					// Type 1 only up to 750, types 1–2 beyond it and 1–3 beyond 1500, each equally
					// likely.
					vrstaDiamanta = Random.Range (1, 3);
				}
				if (belezenje.Razdalja > drugaRazdalja) {
					vrstaDiamanta = Random.Range (1, 4);
				}
				
				if (multiplier) {
					podvoji = true;
				} else {
					podvoji = false;
				}
			}
			
			if (kloni.Count > maxDiamantov) {
				Destroy ((GameObject)kloni[0]);
				kloni.RemoveAt (0);
			}
		}
	}
	
	private void generiraj(float lokacijaX) {
		switch(vrstaDiamanta) {
		case 1:
			kloni.Add(Instantiate(diamant, new Vector3(lokacijaX, visinaSpawn, 0), transform.rotation));
			break;
		case 2:
			kloni.Add(Instantiate(diamant2, new Vector3(lokacijaX, visinaSpawn, 0), transform.rotation));
			break;
		case 3:
			kloni.Add(Instantiate(diamant3, new Vector3(lokacijaX, visinaSpawn, 0), transform.rotation));
			break;
		}
	}
}
