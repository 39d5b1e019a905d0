using UnityEngine;

/// <summary>
/// Falls at 2 units/s and spins about Y. It is destroyed on touching the rocket or on leaving the
/// screen trigger.
/// </summary>
public class MultiplierLet : MonoBehaviour {
	float hitrostRotacije = 200f;
	float hitrostMulti = -2f;

	void Update () {
		transform.Translate(new Vector3(0, hitrostMulti * Time.deltaTime, 0));			// Premikanje multi-ja v smer Y osi
		transform.Rotate(new Vector3(0, hitrostRotacije * Time.deltaTime, 0));				// Rotacija multi-ja okoli Y osi
	}
	
	void OnTriggerEnter (Collider trk) {													// Uničenje multi-ja
		if(trk.gameObject.tag == "Raketa"){													// Ob trku z raketo
			Destroy(gameObject);
		}
	}
	
	void OnTriggerExit (Collider col) {														// Uničenje multi-ja
		if(col.gameObject.tag == "Ekran"){													// Ob zapustitvi ekrana
			Destroy(gameObject);
		}
	}
}
