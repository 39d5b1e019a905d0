/*
 * Spawns a floating label whenever napis is set: 1 picks the close-miss prefab, any other nonzero
 * value the boom prefab, and napis is cleared so each request yields one label. Labels within two
 * seconds of the first in a series stack downward 0.03 apart, e.g. 0.89, 0.86, 0.83, before the
 * position resets.
 */
using UnityEngine;
using System.Collections;

public class DodatniDiamanti : MonoBehaviour {
	
	public GameObject closeMiss, boom;
	private ArrayList kloni = new ArrayList();
	private float pozicijaY = 0.89f, trajanje = 2f, CasVrh, razmakY = 0.03f;
	public int napis;
	
	// Update is called once per frame
	private void Update () {
		if (napis != 0) {
			if (Time.time > CasVrh) {
				pozicijaY = 0.89f;
				CasVrh = Time.time + trajanje;
			} else {
				pozicijaY -= razmakY;
			}
			
			if (napis == 1) {
				kloni.Add(Instantiate(closeMiss, new Vector3(0.67f, pozicijaY, -2), transform.rotation));
			} else {
				kloni.Add(Instantiate(boom, new Vector3(0.755f, pozicijaY, -2), transform.rotation));
			}
			
			napis = 0;
		}
	}
	
}
