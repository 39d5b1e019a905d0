using UnityEngine;

//Za obnavljanje življenja letala.

public class PopraviloLet : MonoBehaviour {

	//HITROST ROTACIJE, DOLŽINA TEKA.
	private float hitrostRotacije = 200f;
	/// <summary>
	/// Negative value: after the -90 X turn in Awake, local Z points up, so the pickup falls 2
	/// units per second. Spinning about that same Z axis keeps its direction unchanged.
	/// </summary>
	private float hitrostPopravilo = -2;

	void Awake () {
		//Obrne PowerUp gumb.
		transform.Rotate(new Vector3(-90,0,0));
	}
	
	void Update () {
		transform.Translate(new Vector3(0,0,hitrostPopravilo*Time.deltaTime));
		transform.Rotate(new Vector3(0,0,hitrostRotacije*Time.deltaTime));
	}

	//Če PowerUp in raketa trčita, se PowerUp uniči.
	void OnTriggerEnter (Collider trk) {
		if (trk.gameObject.tag == "Raketa") {
			Destroy(gameObject);
		}
	}

	//Če PowerUp uide z ekrana se bo uničil.
	void OnTriggerExit (Collider col) {
		if (col.gameObject.tag == "Ekran") {
			Destroy(gameObject);
		}
	}
}
