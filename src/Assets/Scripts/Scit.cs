using UnityEngine;

//Za izdelavo vizualnega videza aktivnega ščita okoli rakete.

public class Scit : MonoBehaviour {

	private float koeficient = 5; //Poljuben zoom, hitrost zooma ščita.
	private float hitrostRotacije = 70;
	private bool povecanje;
	private bool zmanjsanje;
	private bool scitAktiven = false;
	private bool glow;
	private float glowIzklop;
	private bool preveriGlow;
	private float glowTrajanje = 0.08f;
	private float R;
	private float G = 0.9f;
	private float B = 0.9f;
	private float alpha = 0.1f;
	private bool spremeniBarvo;
	private bool vrniBarvo;
	public GameObject raketa;
	private bool zvok;

	void Awake () {
		if (PlayerPrefs.GetInt("Zvok")==0) {
			zvok = true;
		}
	}

	void Update () {
		// Shield yaw follows the rocket's x, matching the rocket's own turn rate.
		transform.localEulerAngles = new Vector3 (0,raketa.transform.position.x*hitrostRotacije,0);
		//Ob aktiviranju ščita se naredi animacija povečanja.
		if (povecanje) {
			// Reactivating while turning red starts the return to blue.
			if (spremeniBarvo) {
				vrniBarvo = true;
			}
			scitAktiven = true;
			// At 5 per second the shield grows from 0 to full size in 0.2 s.
			transform.localScale = new Vector3(transform.localScale.x + koeficient*Time.deltaTime,transform.localScale.y + koeficient*Time.deltaTime,transform.localScale.z + koeficient*Time.deltaTime);
			if (transform.localScale.x >= 1) {
				povecanje = false;
				// Snaps to exactly 1 so the overshoot does not accumulate.
				transform.localScale = Vector3.one;
			}
			// A new activation cancels a shrink in progress.
			zmanjsanje = false;
		}

		//Ob neuspešnem poskusu uničenja rakete se naredi animacija zmanjšanja.
		if (zmanjsanje) {
			transform.localScale = new Vector3(transform.localScale.x - koeficient*Time.deltaTime,transform.localScale.y - koeficient*Time.deltaTime,transform.localScale.z - koeficient*Time.deltaTime);
			if (zvok) {
				// Relies on the main camera's child order: index 6 must hold this AudioSource.
				Camera.main.transform.GetChild(6).GetComponent<AudioSource>().volume -= koeficient*Time.deltaTime;
			}
			if (transform.localScale.x <= 0) {
				// Restores the starting colour so the next activation starts blue.
				R=0;
				G=0.9f;
				B=0.9f;
				gameObject.renderer.material.color = new Color(R,G,B,alpha);
				gameObject.GetComponent<SphereCollider>().enabled = false;
				gameObject.GetComponent<MeshRenderer>().enabled = false;
				zmanjsanje = false;
				scitAktiven = false;
				spremeniBarvo = false;
				if (zvok) {
					Camera.main.transform.GetChild(6).GetComponent<AudioSource>().enabled = false;
				}
			}
		}

		//Osvetlitev raketnega ščita ob uspešnem udarcu.
		if (Time.time > glowIzklop && preveriGlow) {
			preveriGlow = false;
			GetComponent<Light>().enabled = false;
		}

		//Ob aktivaciji glow-a se vklopi luč ob stiku z površino ščita in se po glowTrajanje izključi.
		if (glow) {
			if (zvok) {
				// Toggling the source off and on within the frame retriggers the hit sound.
				Camera.main.transform.GetChild(4).GetComponent<AudioSource>().enabled = false;
				Camera.main.transform.GetChild(4).GetComponent<AudioSource>().enabled = true;
			}
			GetComponent<Light>().color = new Color(R,G,B,1);
			GetComponent<Light>().enabled = true;
			glowIzklop = Time.time + glowTrajanje;
			glow = false;
			preveriGlow = true;
		}
		//Ce se vrne barva ščita na modro se bo zvok pricel izgubljat.
		if (vrniBarvo) {
			if (zvok) {
				if (Camera.main.transform.GetChild(6).GetComponent<AudioSource>().volume<0.5f) {
					Camera.main.transform.GetChild(6).GetComponent<AudioSource>().volume += Time.deltaTime;
				}
				else {
					Camera.main.transform.GetChild(6).GetComponent<AudioSource>().volume = 0.5f;
				}
			}
			// Clearing this every frame lets a return to blue override a pending turn to red.
			spremeniBarvo = false;
			if (R>0) {
				// At 0.5 per second, full red back to blue takes about 1.8 s.
				R -= 0.5f*Time.deltaTime;
				G += 0.5f*Time.deltaTime;
				B += 0.5f*Time.deltaTime;
				gameObject.renderer.material.color = new Color(R,G,B,alpha);
			}
			else {
				vrniBarvo = false;
			}
		}
		//Polagano spreminajna se barva iz modre v rdečo.
		if (spremeniBarvo) {
			// G falls from 0.9 to 0 in 1.8 s. A vklop during that time saves the shield; after it,
			// the shrink starts.
			if (G>0) {
				R += 0.5f*Time.deltaTime;
				G -= 0.5f*Time.deltaTime;
				B -= 0.5f*Time.deltaTime;
				gameObject.renderer.material.color = new Color(R,G,B,alpha);
			}
			//Ko je ščit rdeč in se nato uniči/zmanjša:
			else {
				zmanjsanje = true;
			}
		}
	}
	//Funkcija za aktiviranje ščita.
	public void vklop () {
		if (!scitAktiven) {
			// Grows from zero only when inactive, so a refresh keeps the current size.
			transform.localScale = Vector3.zero;
		}
		gameObject.GetComponent<SphereCollider>().enabled = true;
		gameObject.GetComponent<MeshRenderer>().enabled = true;
		povecanje = true;
		if (zvok) {
			Camera.main.transform.GetChild(6).GetComponent<AudioSource>().volume = 0.5f;
			Camera.main.transform.GetChild(6).GetComponent<AudioSource>().enabled = true;
		}
	}
	//En poskus za zmanjsanje ščita.
	public void izklop () {
		// Does nothing while the shield is inactive.
		if (scitAktiven) {
			spremeniBarvo = true;
		}
	}

	//Ko se ščit s meteoritom stakne se vklopI glow na mestu trka.
	void OnCollisionEnter (Collision col) {
		if (col.gameObject.tag=="Meteorit") {
			// Only sets a flag; the light comes on in the next Update.
			glow = true;
		}
	}
}
