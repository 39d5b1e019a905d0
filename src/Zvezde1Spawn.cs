/*
 * Keeps star tiles stacked: it creates tiles at y 0 and 19.9. Whenever a tile inside its trigger
 * drops below -19.9, it spawns a replacement at 19.9 and destroys the old one.
 */
using UnityEngine;

public class Zvezde1Spawn : MonoBehaviour {

	public GameObject zvezde1;
	float visinaZvezd = 19.9f, pozicijaZ = 3.9f;

	void Start () {
		Instantiate (zvezde1, new Vector3 (0, visinaZvezd, pozicijaZ), transform.rotation);
		Instantiate (zvezde1, new Vector3 (0, 0, pozicijaZ), transform.rotation);
	}

	void OnTriggerStay(Collider col){
		if (col.gameObject.tag == "Zvezde1") {
			if (col.gameObject.transform.position.y < -visinaZvezd) {
				Instantiate (zvezde1, new Vector3 (0, visinaZvezd, pozicijaZ), transform.rotation);
				Destroy (col.gameObject);
			}
		}
	}
}
