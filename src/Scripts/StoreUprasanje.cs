/*
 * A purchase confirmation board, with the same swing in and out as StoreOpozorilo. Trgovina sets
 * izbira and prikazi. Once the board is open, the left button calls trgovina.kupi(izbira) and the
 * right button only closes it. Either way, the board rotates out, clears odprtaTabla on Trgovina
 * and Meni, and deactivates itself.
 */
using UnityEngine;

public class StoreUprasanje : MonoBehaviour {
	private Vector2 dotik;
	private int sirina;
	private int visina;

	public bool prikazi;
	private bool prikazano=false;//zato da se znebimo dotikov drugih gumbov in se ne prikliče odgovora na povpraševanje
	/// <summary>
	/// The product number Trgovina sets before showing the board: 2–7 are rockets and 8 is the
	/// boost.
	/// </summary>
	public int izbira;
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
			// Both buttons share the row between visina/2.27 and visina/1.79 and split at
			// sirina/1.91. On a 1080-wide screen, confirm spans x 354–565 and cancel spans
			// 565–794.
			if(dotik.y>visina/2.27f && dotik.y<visina/1.79f){
				if(dotik.x>(sirina/3.05f) && dotik.x<(sirina/1.91f)){
					if(zvok){
						Camera.main.GetComponent<AudioSource>().enabled=false;
						Camera.main.GetComponent<AudioSource>().enabled=true;
					}
					// kupi runs right away, before the close animation. Trgovina checked the
					// balance before showing this board.
					trgovina.kupi(izbira);
					skrij=true;
					prikazano=false;
				}
				if(dotik.x>(sirina/1.91f) && dotik.x<(sirina/1.36f)){
					if(zvok){
						Camera.main.GetComponent<AudioSource>().enabled=false;
						Camera.main.GetComponent<AudioSource>().enabled=true;
					}
					skrij=true;
					prikazano=false;
				}
			}
		}
		if(skrij){
			if(transform.rotation.y<0.6f){
				transform.Rotate(0,hitrost*Time.deltaTime,0);
			}
			else{
				skrij=false;
				// Restoring the starting angles lets the next prikazi swing in from the same pose.
				transform.eulerAngles=zacetnaRotacija;
				trgovina.odprtaTabla=false;
				meni.odprtaTabla=false;
				gameObject.SetActive(false);
			}
		}
	}

}
