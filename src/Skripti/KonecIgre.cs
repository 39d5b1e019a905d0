using UnityEngine;

public class KonecIgre : MonoBehaviour {
	float hitrost = 3f;
	float koncenX = 0.38f;

	public bool konec;
	public GameObject raketa;
	public Belezenje belezenje;
	bool premaknjeno;
	Vector2 dotik;
	int sirina;
	int visina;

	public PrehodIgra prehodIgra;

	bool zvok;
	bool prvic = true;

	void Awake(){
		if(PlayerPrefs.GetInt("Zvok") == 0)
			zvok = true;

		sirina = Screen.width;										// Shranjevanje dimenzij za dostop gumbov
		visina = Screen.height;
	}
	
	void Update () {
		if(konec){																							// Če je kanček končano
			// Labels are filled only once. The stored best is compared before anything writes it,
			// so "High Score!" shows only when this run beats it.
			if(prvic){																						// Izpolnjevanje napisov
				transform.GetChild(3).GetComponent<TextMesh>().text = PlayerPrefs.GetInt("NajdaljsiLet") + "";					// Najdaljši let (int zapis v String)
				transform.GetChild(5).GetComponent<TextMesh>().text = (int)belezenje.Razdalja + "";							// Trenutnb let
				
				if(belezenje.Razdalja > PlayerPrefs.GetInt("NajdaljsiLet")){
					transform.GetChild(0).GetComponent<TextMesh>().text = "High Score!";
				}
				prvic = false;
			}

			// Slides left at 3 units/s and snaps to x 0.38. Buttons respond only after this.
			if(transform.position.x > koncenX)									// Animacija premika na 0
				transform.Translate(-hitrost * Time.deltaTime, 0, 0);
			else{
				transform.position = new Vector3(koncenX, transform.position.y, transform.position.z);
				konec = false;													// Pri tem se koordinate premaknejo v končno
				premaknjeno = true;												// Sproščanje interakcije
			}
		}

		if(premaknjeno && Input.touchCount >= 1){
			dotik = Input.touches[0].position;										// Gumbi se upoštevajo šele po premiku napisov
			
			// Button bands are fractions of the screen size taken in Awake. Touch y runs from the
			// bottom, so the band is about 27% to 41% of the height.
			if(dotik.y > visina/3.72f && dotik.y < visina/2.45f){
				if(dotik.x > sirina/3.59f && dotik.x < sirina/1.97f){				// Restart gumb
					// Turning the camera AudioSource off and on replays the button sound for each
					// press.
					if(zvok){														// Ponovno aktiviranje zvoka za gumbe
						Camera.main.GetComponent<AudioSource>().enabled = false;
						Camera.main.GetComponent<AudioSource>().enabled = true;
					}
					Application.LoadLevel(Application.loadedLevel); 			// Restart trenutnega level-a
				}
				if(dotik.x > sirina/1.97f && dotik.x < sirina/1.36f){				// Exit gumb
					if(zvok){
						Camera.main.GetComponent<AudioSource>().enabled = false;
						Camera.main.GetComponent<AudioSource>().enabled = true;
					}
					prehodIgra.priblizaj = true;								// Priblizaj = true pomeni, da se priblizujejo koordinate mikroigre z glavnim menijem
				}
			}
		}
	}
}
