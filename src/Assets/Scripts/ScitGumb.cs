using UnityEngine;

//Skripta za delovanje ščit gumba.

public class ScitGumb : MonoBehaviour {

	private float hitrostUtripanja = 2; //Hitrost utripanja luči.
	private float hitrostPomikanja = 1; //Hitrost prikaza/izginitve ščit gumba.
	private float prikaznaPozicijaX = -0.7f; //X pozicija v okvirju kjer je gumb vidljiv.
	private float skritaPozicijaX = -1.15f; //X postoizija izven okvirja kjer gumba ni vidnega.
	private float sirinaTouch;
	private float visinaTouch;
	private float delezSirineTouch = 3; //Deleč ekrana v katerem je gumb za uporabo ščita.
	private Light luc;
	private float intensity;
	private bool vklopljen;
	private bool premakni;
	private bool premakniNazaj;
	public Trk trk;
	private Vector2 dotik;
	private float ratio;
	public GameObject scitTutorial;
	private bool tutorial;

	void Awake () {
		if (PlayerPrefs.GetInt("ScitTutorial")==0) {
			tutorial=true;
		}
		luc = GetComponent<Light>();
		ratio = (float)Screen.height/Screen.width;
		sirinaTouch = Screen.width/delezSirineTouch;
		// height/(3*height/width) equals width/3, so the touch zone is a width/3 square in the
		// bottom-left corner.
		visinaTouch = Screen.height/(delezSirineTouch*ratio);
	}

	void Update () {
		if (vklopljen) {
			//Premakne se v prikazno pozicij kjer je lahko uporabljen.
			if (premakni) {
				if (transform.position.x < prikaznaPozicijaX) {
					// Moves diagonally at 1 unit per second. From -1.15 to -0.7 takes 0.45 s.
					transform.position = new Vector3(transform.position.x + hitrostPomikanja*Time.deltaTime,transform.position.y + hitrostPomikanja*Time.deltaTime,transform.position.z);
				} 
				else {
					premakni = false;
					if (tutorial) {
						// With timeScale 0, deltaTime and Time.time stop, but Update still runs,
						// so a touch can still close the tutorial.
						Time.timeScale = 0;
						scitTutorial.SetActive(true);
					}
				}
			}
			
			// PingPong over 0..2 plus 0.5 keeps intensity between 0.5 and 2.5.
			intensity = Mathf.PingPong (Time.time*hitrostUtripanja, 2f) + 0.5f;
			luc.intensity = intensity;
			
			//Ob dotiku na določen predel ekrana se vklopi ščit.
			if (!premakni && Input.touchCount >= 1 && !premakniNazaj) {
				dotik = Input.touches[0].position;
				if (dotik.x < sirinaTouch && dotik.y < visinaTouch) {
					trk.steviloVklopovScita++;
					trk.vklopScita();
					premakniNazaj = true;
					if (tutorial) {
						tutorial = false;
						Time.timeScale = 1;
						scitTutorial.SetActive(false);
						PlayerPrefs.SetInt("ScitTutorial",1);
					}
				}
			}
			
			//Gumb se umakne iz okvirja in se izklopi.
			if (premakniNazaj) {
				if (transform.position.x > skritaPozicijaX) {
					transform.position = new Vector3(transform.position.x - hitrostPomikanja*Time.deltaTime,transform.position.y - hitrostPomikanja*Time.deltaTime,transform.position.z);
				} 
				else {
					premakniNazaj = false;
					vklopljen = false;
					luc.enabled = false;
					// An inactive object gets no Update until it is reactivated.
					gameObject.SetActive(false);
				}
			}
		}
	}
	//Funkcija za prikazovana ščit gumba in luči v okvirju.
	public void prikazi () {
		luc.enabled = true;
		vklopljen = true;
		premakni = true;
	}
}
