/*
 * Moves a pickup down at 2 units per second while spinning it 200 degrees per second. When a
 * "Raketa"-tagged collider enters, it enables IzstrelekSpawn on the last "Ekran" object it
 * overlapped and destroys itself; leaving the Ekran also destroys it.
 */
using UnityEngine;

public class GunsLet : MonoBehaviour {

	private GameObject ekran;

	private float hitrostRotacije=200;//stopinje na sekundo
	private float hitrostGuns=-2;
		
	void Start(){

	}

	void Update(){
		transform.Translate(new Vector3(0,hitrostGuns*Time.deltaTime,0));
		transform.Rotate(new Vector3(0,hitrostRotacije*Time.deltaTime,0));
	}

	void OnTriggerEnter(Collider trk){
		if(trk.gameObject.tag=="Raketa"){
			ekran.GetComponent<IzstrelekSpawn>().enabled=true;
			Destroy(gameObject);
		}
	}

	void OnTriggerStay(Collider col){
		// ekran is assigned only here, so it stays null until an Ekran overlap has been recorded.
		if(col.gameObject.tag=="Ekran")
			ekran=col.gameObject;

	}

	void OnTriggerExit(Collider col){
		if(col.gameObject.tag=="Ekran"){
			Destroy(gameObject);
		}
	}
}
