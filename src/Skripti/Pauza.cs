using UnityEngine;

public class Pauza : MonoBehaviour {
	public MeniPauze meni;
	float ratio;

	void Start(){
		if(PlayerPrefs.GetInt("Zvok") == 0)
			zvok = true;

		sirina = Screen.width;				// Shranjevanje dimenzij za dostop gumba
		visina = Screen.height;

		ratio = (float) Screen.height / Screen.width;

		// Ratio 1.6 gives x 0.726, and ratio 1.78 gives about 0.618.
		transform.position = new Vector3((1.6f - ratio) * 0.6f + 0.726f, transform.position.y, transform.position.z);
	}

	Vector2 dotik;							// Dotik za dostop do meniPauze.razsiri() metode
	int sirina;
	int visina;
	bool touch;								// Spremenljivka da je true, dokler mamo prst na ekranu

	bool zvok;

	public bool konec;						// Pripada če KonecIgre.cs

	void Update () {
		// The touch latch opens the menu only once per press. It is cleared when no finger is down
		// or when konec is set.
		if(Input.touchCount >= 1 && !konec){									// Da ni mai za nedolocen touch (zaradi touch = true;)
			dotik = Input.touches[0].position;
			
			if(dotik.x > sirina - sirina/5.1f && dotik.y < visina/8.5f && !touch){	// Gumb za pavzo
				if(zvok){															// Ponovni vklop zvoka gumba
					Camera.main.GetComponent<AudioSource>().enabled = false;
					Camera.main.GetComponent<AudioSource>().enabled = true;
				}
				meni.razsiri();															// Klic funkcije razsiri iz meniPauze
				touch = true;
			}
		}else{
			touch = false;
		}
	}
}
