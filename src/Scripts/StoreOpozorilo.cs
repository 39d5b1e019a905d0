/*
 * A store warning board. Setting prikazi swings it into view; after that, a touch on its button
 * swings it back out and deactivates it. While it is open, odprtaTabla is true on Trgovina and
 * Meni, and Trgovina's grid ignores touches.
 */
using UnityEngine;

public class StoreOpozorilo : MonoBehaviour {
	private Vector2 dotik;
	private int sirina;
	private int visina;

	public bool prikazi;
	private bool prikazano=false;//zato da se znebimo dotikov drugih gumbov in se ne prikliče odgovora na povpraševanje
	private bool skrij;
	private Vector3 zacetnaRotacija;

	public Meni meni;
	public Trgovina trgovina;

	private bool zvok;

	private float hitrost=200;

	void Awake(){
		if(PlayerPrefs.GetInt("Zvok")==0)
			zvok=true;
		sirina=Screen.width;
		visina=Screen.height;
		zacetnaRotacija=transform.eulerAngles;
	}

	void Update(){
		if(prikazi){
			// Turns around y at 200 degrees per second until the quaternion y component is no
			// longer positive, then snaps to zero rotation.
			if(transform.rotation.y>0){
				transform.Rotate(0,-hitrost*Time.deltaTime,0);
			}
			else{
				prikazi=false;
				transform.eulerAngles=Vector3.zero;
				prikazano=true;
				trgovina.odprtaTabla=true;
				meni.odprtaTabla=true;
			}
		}
		if(prikazano && Input.touchCount>=1){//zato da se izognemo velikemu številu nepotrebnih preverjanj Input
			dotik=Input.touches[0].position;
			zvok=PlayerPrefs.GetInt("Zvok")==0;
			// The button box spans visina/2.27 to visina/1.79 in height and sirina/2.35 to
			// sirina/1.56 in width. On 1080x1920, that is x 460–692 and y 846–1073.
			if(dotik.y>visina/2.27f && dotik.y<visina/1.79f && dotik.x>sirina/2.35f && dotik.x<sirina/1.56){
				if(zvok){
					Camera.main.GetComponent<AudioSource>().enabled=false;
					Camera.main.GetComponent<AudioSource>().enabled=true;
				}
				skrij=true;
				prikazano=false;
			}
		}
		if(skrij){
			// Turns back until the y component reaches 0.6, then restores the starting angles so
			// the next prikazi starts from the same pose.
			if(transform.rotation.y<0.6f){
				transform.Rotate(0,hitrost*Time.deltaTime,0);
			}
			else{
				trgovina.odprtaTabla=false;
				meni.odprtaTabla=false;
				skrij=false;
				transform.eulerAngles=zacetnaRotacija;
				gameObject.SetActive(false);
			}
		}
	}



}
