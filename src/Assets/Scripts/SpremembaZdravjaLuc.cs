using UnityEngine;

//Kontrolira delovanje luči okoli rakete. Ob udarcu meteorita se vklopi rdeča luč, ko rabi raketa popravilo se vklopi
//zelena luč.

public class SpremembaZdravjaLuc : MonoBehaviour {
	
	private Light luc;
	private float hitrostOsvetljevanja = 10;
	private bool povecaj;
	private bool zmanjsaj;
	private float intensity = 2;

	void Awake () {
		luc = GetComponent<Light>();
	}

	void Update () {
		//Poteka utripanje:
		if (povecaj) {
			// At 10 per second, intensity rises to 2 in about 0.2 s, then falls back in about 0.2
			// s.
			if (luc.intensity<intensity) {
				luc.intensity += hitrostOsvetljevanja*Time.deltaTime;
			}
			else {
				povecaj=false;
				zmanjsaj=true;
			}
		}
		
		// !povecaj lets a vklop during the fade restart the rise from the current intensity.
		if (zmanjsaj && !povecaj) {
			if (luc.intensity>0) {
				luc.intensity -= hitrostOsvetljevanja*Time.deltaTime;
			}
			//Izkljuci luc.
			else {
				zmanjsaj=false;
				luc.enabled=false;
			}
		}
	}

	//Funkcija za vklop luči glede na parameter.
	//True za rdeč.
	//False za zelen.
	public void vklop(bool barva) {
		// Both colours follow the same rise and fade; only the colour differs.
		luc.enabled=true;
		//Če je true se vklopi rdeča
		if (barva) {
			luc.color=Color.red;
			povecaj=true;
		}
		//Če je false se vklopi zelena
		else {
			luc.color=Color.green;
			povecaj=true;
		}
	}
}
