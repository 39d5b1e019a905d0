/*
 * A settings screen driven by one touch at a time. Horizontal bands, each a fraction of the screen
 * height, toggle the sound, vertical, tutorial and controls markers. A lower band sets
 * "Obcutljivost" from the touch's x position and moves a meteorit marker to match. The touch flag
 * makes each toggle fire once until all fingers lift.
 */
using UnityEngine;

public class Settings : MonoBehaviour {
	private bool touch=false;

	private Vector2 dotik;

	private int sirina;
	private int visina;
	private float koeficient1;
	private float koeficient2;

	private float hitrost;

	public OznacbaZvok oznacbaZvok;
	public OznacbaVertikala oznacbaVertikala;
	public OznacbaTutorial oznacbaTutorial;
	public ObcutljivostStevilo obcutljivostStevilo;
	public Controls controls;

	public GameObject meteorit;

	private bool koncnaPozicija=false;

	private bool zvok;

	void Awake(){
		sirina=Screen.width;
		visina=Screen.height;

		if(PlayerPrefs.GetInt("Zvok")==0)
			zvok=true;

		// koeficient1 maps x from sirina/2.26 to sirina/1.56 onto 10..20. koeficient2 continues
		// from 20 with twice that slope. On a 1000-wide screen, the right segment runs from x≈641
		// up to x≈833, where it reaches about 39.
		koeficient1=-10/(sirina/1.56f-sirina/2.26f);
		koeficient2=2*(-10/(sirina/2.26f-sirina/1.56f));
	}

	void Update(){
		if(!koncnaPozicija){
			// Runs once, on the first frame where the quaternion y component is exactly 0, to
			// place the meteorit from the stored sensitivity.
			if(transform.rotation.y==0){
				hitrost=PlayerPrefs.GetInt("Obcutljivost");
				premikMeteorita();
				koncnaPozicija=true;
			}
		}
		if(Input.touchCount>=1 && !touch){
			// The sound setting is read again on each new press, so a change from the sound toggle
			// applies to the next press.
			if(PlayerPrefs.GetInt("Zvok")==0)
				zvok=true;
			else
				zvok=false;
			dotik= Input.touches[0].position;
			
			// Band example on a 1920-high screen: sound 1561–1777, vertical 1391–1561, tutorial
			// 1223–1391, controls 1091–1223, sensitivity 897–1091.
			if(dotik.y<visina/1.08f && dotik.y>=visina/1.23f){
				// The camera's AudioSource is disabled and re-enabled for each accepted press;
				// this band does it regardless of zvok.
				Camera.main.GetComponent<AudioSource>().enabled=false;
				Camera.main.GetComponent<AudioSource>().enabled=true;
				oznacbaZvok.spremeni();
				touch=true;
			}
			if(dotik.y<visina/1.23f && dotik.y>=visina/1.38f){
				if(zvok){
					Camera.main.GetComponent<AudioSource>().enabled=false;
					Camera.main.GetComponent<AudioSource>().enabled=true;
				}
				oznacbaVertikala.spremeni();
				touch=true;
			}
			if(dotik.y<visina/1.38f && dotik.y>=visina/1.57f){
				if(zvok){
					Camera.main.GetComponent<AudioSource>().enabled=false;
					Camera.main.GetComponent<AudioSource>().enabled=true;
				}
				oznacbaTutorial.spremeni();
				touch=true;
			}
			if(dotik.y<visina/1.57f && dotik.y>=visina/1.76f){
				if(zvok){
					Camera.main.GetComponent<AudioSource>().enabled=false;
					Camera.main.GetComponent<AudioSource>().enabled=true;
				}
				controls.spremeni();
				touch=true;
			}
			if(dotik.y<visina/1.76f && dotik.y>=visina/2.14f){
				// The slider branches do not set touch, so dragging keeps updating the value every
				// frame. Example on a 1000-wide screen: x≈541.7 is midway through the left segment
				// and gives 15.
				if(dotik.x>(sirina/2.26f) && dotik.x<=(sirina/1.56f)){
					hitrost=koeficient1*(sirina/2.26f-dotik.x)+10;
					// The cast drops the fraction, so 15.8 is stored as 15.
					PlayerPrefs.SetInt("Obcutljivost",(int)hitrost);
					obcutljivostStevilo.osvezi();
					premikMeteorita();
				}
				if(dotik.x>(sirina/1.56f) && dotik.x<(sirina/1.2f)){
					hitrost=-koeficient2*(sirina/1.56f-dotik.x)+20;
					PlayerPrefs.SetInt("Obcutljivost",(int)hitrost);
					obcutljivostStevilo.osvezi();
					premikMeteorita();
				}
			}
		}
		if(Input.touchCount==0)
			touch=false;
	}

	/// <summary>
	/// Sets the meteorit's x from the sensitivity. Below 20, each point moves it by sirina/2400;
	/// from 20 up, each point moves it by half that. Both are offset by sirina/290. For example,
	/// with width 1200 and hitrost 10: -10/2 + 4.14 ≈ -0.86.
	/// </summary>
	private void premikMeteorita(){
		if(hitrost<20)
			meteorit.transform.position=new Vector3((hitrost-20)*(sirina/1200f)/2+(sirina/290f),meteorit.transform.position.y,meteorit.transform.position.z);
		else
		meteorit.transform.position=new Vector3((hitrost-20)/2*(sirina/1200f)/2+(sirina/290f),meteorit.transform.position.y,meteorit.transform.position.z);

	}
}
