using UnityEngine;

/// <summary>
/// Falls at 2 units/s and spins about Y. It is destroyed on touching the rocket or on leaving the
/// screen trigger.
/// </summary>
public class MagnetLet : MonoBehaviour {
	float hitrostRotacije = 200f;
	float hitrostMagneta = -2f;

	void Update () {
		transform.Translate(new Vector3(0, hitrostMagneta * Time.deltaTime, 0));			// Premikanje magneta v smer Y osi
		transform.Rotate(new Vector3(0, hitrostRotacije * Time.deltaTime, 0));				// Rotacija magneta okoli Y osi
	}
	
	void OnTriggerEnter (Collider trk) {													// Uničenje magneta
		if(trk.gameObject.tag == "Raketa"){													// Ob trku z raketo
			Destroy(gameObject);
		}
	}
	
	void OnTriggerExit (Collider col) {														// Uničenje magneta
		if(col.gameObject.tag == "Ekran"){													// Ob zapustitvi ekrana
			Destroy(gameObject);
		}
	}
}
