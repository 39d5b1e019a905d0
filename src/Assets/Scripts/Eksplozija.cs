using UnityEngine;

public class Eksplozija : MonoBehaviour {

	private float trajanje = 2f, unici;
	
	// Use this for initialization
	private void Start () {
		// Start runs once, so enabling this object again does not restart the 2 second timer.
		unici = Time.time + trajanje;
	}
	
	// Update is called once per frame
	private void Update () {
		if (Time.time > unici) {
			gameObject.SetActive(false);
		}
	}
}
