using UnityEngine;
using System.Collections;

//Kontrolira delovanje spawnanja powerUpov.

public class PowerUpSpawn : MonoBehaviour {

	//ŠTEVILO POWERUPOV, MAKSIMALNO ŠTEVILO ČAKANJA PO UNIČENEM POWERUPU, MINIMALNO ŠTEVILO ABI SE PRIMERNO MALO
	//ZADRŽAL, STENE ZA SE NE SPAWNA POWERUPE KI NAREDIJO ROBOTA ZA RAKETO.
	public GameObject magnet,multiplier,guns,boost,popravilo;
	private int powerUp;
	private float casMedSpawn;
	private float maxCasMedSpawn = 50.0f;
	private float minCasMedSpawn = 20.0f;
	private float naslednjiSpawn = 0.0f;
	private float mejaSpawnX = 1.3f;
	private float spawnX;
	/// <summary>
	/// Holds the spawned pickups in spawn order. Entries are only removed by the trim at the end of
	/// Update.
	/// </summary>
	private ArrayList kloni = new ArrayList();
	private int maxPowerUps = 1;
	private float visinaSpawn = 10f;
	/// <summary>
	/// Must equal the number of switch cases, because the draw below picks 1..steviloPowerUps.
	/// </summary>
	private int steviloPowerUps = 5;
	
	void Start () {
		// A missing key reads as 0, so the first spawn waits 40–50 s. Otherwise it comes within
		// 0–50 s.
		if (PlayerPrefs.GetInt("Tutorial") == 0) {
			casMedSpawn = Random.Range (40.0f, maxCasMedSpawn);
		}
		else {
			casMedSpawn = Random.Range (0.0f, maxCasMedSpawn);
		}
		naslednjiSpawn = Time.time + casMedSpawn;
		// IzbiraBoost 1 replaces the random delay with a fixed 15 s.
		if (PlayerPrefs.GetInt("IzbiraBoost") == 1) {
			naslednjiSpawn = Time.time + 15.0f;
		}
	}
	
	void Update () {
		if (Time.time > naslednjiSpawn) {
			spawnX = Random.Range(-mejaSpawnX,mejaSpawnX);
			casMedSpawn = Random.Range(minCasMedSpawn,maxCasMedSpawn);
			naslednjiSpawn = Time.time + casMedSpawn;
			// The int overload of Random.Range excludes the upper bound, so +1 gives 1..5.
			powerUp = Random.Range (1, steviloPowerUps + 1);
			
			//Glede na naključno število se v določenem delu ekrana spawna določen powerUp.
			switch(powerUp) {
			case 1:
				//POVEČAL MAGNET:
				kloni.Add(Instantiate(magnet, new Vector3(spawnX,visinaSpawn,0), transform.rotation));
				break;
			case 2:
				//MULTIPLIER:
				kloni.Add(Instantiate(multiplier, new Vector3(spawnX,visinaSpawn,0), transform.rotation));
				break;
			case 3:
				//GUNS:
				kloni.Add(Instantiate(guns, new Vector3(spawnX,visinaSpawn,0), transform.rotation));
				break;
			case 4:
				//BOOST:
				kloni.Add(Instantiate(boost, new Vector3(spawnX,visinaSpawn,0), transform.rotation));
				break;
			case 5:
				//POPRAVILO
				kloni.Add(Instantiate(popravilo, new Vector3(spawnX,visinaSpawn,0), transform.rotation));
				break;
			}
		}
		//Če je na ekranu več PowerUpov kot se pričakuje se prvi izbriše.
		if (kloni.Count>maxPowerUps) {
			Destroy((GameObject)kloni[0]);
			kloni.RemoveAt(0);
		}
	}
}
