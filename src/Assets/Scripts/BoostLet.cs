/*
 * Moves a boost pickup down its local Y axis at 2 units per second while spinning it 200 degrees
 * per second about Y, and removes it when it touches the rocket or leaves the screen trigger.
 */
using UnityEngine;

public class BoostLet : MonoBehaviour {
	
	private float hitrostRotacije = 200f, hitrostBoost = -2f;
	
	// Use this for initialization
	private void Start () {
	
	}
	
	// Update is called once per frame
	private void Update () {
		transform.Translate(new Vector3(0, hitrostBoost * Time.deltaTime, 0));
		transform.Rotate (new Vector3(0, hitrostRotacije * Time.deltaTime, 0));
	}
	
	private void OnTriggerEnter(Collider trk) {
		if (trk.gameObject.tag == "Raketa") {
			Destroy(gameObject);
		}
	}
	
	private void OnTriggerExit(Collider col) {
		if (col.gameObject.tag == "Ekran") {
			Destroy(gameObject);
		}
	}
}
