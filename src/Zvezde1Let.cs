/*
 * Scrolls a star layer along its rotated forward axis and shifts it sideways opposite the rocket's
 * X, divided by 7. OnTriggerStay with the Raketa object supplies the rocket X and picks a speed of
 * 1, or 4 while Trk.boostAktiven is set. On touching another piece of the same layer that sits
 * lower, it snaps to 19.9 above it so the pieces stay end to end.
 */
using UnityEngine;

public class Zvezde1Let : MonoBehaviour {

	float raketaX, vertikalnaHitrost = 1;
	float horizontalnaHitrost = 7;
	float kMnozenjaBoost = 4;
	float boostHitrost;
	float tempHitrost;

	void Start () {
		boostHitrost = vertikalnaHitrost * kMnozenjaBoost;
		tempHitrost = vertikalnaHitrost;
		transform.Rotate (new Vector3 (90,180,0));
	}

	void Update () {
		transform.Translate (new Vector3 (0, 0, vertikalnaHitrost * Time.deltaTime));
		transform.position = new Vector3 (- raketaX / horizontalnaHitrost, transform.position.y, transform.position.z);
	}

	void OnTriggerEnter(Collider col){
		if (col.gameObject.tag == "Zvezde1") {
			if (col.gameObject.transform.position.y < transform.position.y) {
				transform.position = new Vector3 (transform.position.x, col.gameObject.transform.position.y + 19.9f, transform.position.z);
			}
		}
	}

	void OnTriggerStay(Collider col){
		if (col.gameObject.tag == "Raketa") {
			if (col.gameObject.GetComponent<Trk> ().boostAktiven == true) {
				vertikalnaHitrost = boostHitrost;
			} else {
				vertikalnaHitrost = tempHitrost;
			}
			raketaX = col.gameObject.transform.position.x;
		}
	}
}
