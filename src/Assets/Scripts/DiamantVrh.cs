/*
 * Scales this object's height from a diamond count capped at 100: hidden below 90, otherwise (n −
 * 90)/10, so 95 gives 0.5 and 100 gives 1.
 */
using UnityEngine;

public class DiamantVrh : MonoBehaviour {
	
	float dolzina;
	
	public void vrh(int diamant) {
		if (diamant > 100) {
			diamant = 100;
		}
		if (diamant <= 100 && diamant >= 90) {
			dolzina = (diamant - 90) * 0.1f;
			transform.localScale = new Vector3(1, dolzina, 1);
		}
		if (diamant < 90) {
			transform.localScale = Vector3.zero;
		}
	}
}
