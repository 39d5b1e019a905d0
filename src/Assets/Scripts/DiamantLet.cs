/*
 * Drives one falling diamond: it drifts down and spins each frame, three times faster while the
 * screen trigger reports boost. Touching the rocket either collects it at once or, with the
 * rocket's magnet active, pulls it toward the rocket until it is within 0.7 units. Leaving the
 * screen trigger flags a missed diamond on the rocket's Trk before the diamond is destroyed.
 */
using UnityEngine;

public class DiamantLet : MonoBehaviour {

	public bool magnet;
	private GameObject raketa;
	private Trk trkScript;
	private float deltaTime;
	private bool magnetAktiven, boost;
	private float razdalja = 0.7f, hitrostPrivlaka = 3f, hitrostRotacije = 200f;
	private float hitrostDiamanta = -3;
	private float kMnozenjaBoost = 3f, tempHitrost, hitrostBoost;
	private bool prvic = true;
	
	// Use this for initialization
	private void Start () {
		tempHitrost = hitrostDiamanta;
		hitrostBoost = hitrostDiamanta * kMnozenjaBoost;
	}
	
	// Update is called once per frame
	private void Update () {
		deltaTime = Time.deltaTime;
		
		if (magnetAktiven) {
			// Destroy takes effect at the end of the frame, so the pull below still runs once.
			if (Vector3.Distance(transform.position, raketa.transform.position) < razdalja) {
				Destroy (gameObject);
			}
			// Lerp by deltaTime × 3 closes about 5% of the gap per frame at 60 fps, so the diamond
			// slows as it nears the rocket.
			transform.position = Vector3.Lerp(transform.position, raketa.transform.position, deltaTime * hitrostPrivlaka);
		} else {
			transform.Translate (new Vector3 (0, hitrostDiamanta * deltaTime, 0));
		}
		
		transform.Rotate (new Vector3 (0, hitrostRotacije * deltaTime, 0));
	}
	
	
	private void OnTriggerEnter(Collider trk) {
		if (trk.gameObject.tag == "Raketa") {
			raketa = trk.gameObject;
			trkScript = raketa.GetComponent<Trk>();
			if (trkScript.magnetAktiven) {
				magnetAktiven = true;
			} else{
				Destroy(gameObject);
			}
		}
	}
	
	private void OnTriggerStay(Collider col) {
		if (col.gameObject.tag =="Ekran") {
			if (prvic) {
				prvic = false;
				// The rocket's Trk is taken from the screen trigger on the first stay only, so
				// OnTriggerExit has it even if the diamond never touched the rocket.
				trkScript = col.GetComponent<NaEkranu>().raketa;
			}
			boost = col.gameObject.GetComponent<NaEkranu>().boost;
			if (boost) {
				hitrostDiamanta = hitrostBoost;
			} else {
				hitrostDiamanta = tempHitrost;
			}
		}
	}
	
	private void OnTriggerExit(Collider col) {
		if (col.gameObject.tag == "Ekran") {
			trkScript.zgresenDiamant = true;
			Destroy(gameObject);
		}
	}
}
