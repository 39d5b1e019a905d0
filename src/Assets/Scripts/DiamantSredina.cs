/*
 * Scales this object's height from a diamond count capped at 90: hidden at 10 or less, otherwise
 * (1.25·n − 12.5)/100, so 50 gives 0.5 and 90 gives 1.
 */
using UnityEngine;

public class DiamantSredina : MonoBehaviour {
	
	private float dolzina;
		public void sredina(int diamant) {
		if (diamant > 90) {
			diamant = 90;
		}
		if (diamant > 10) {
			dolzina = (1.25f * diamant - 12.5f) * 0.01f;
			transform.localScale = new Vector3(1, dolzina, 1);
		} else {
			transform.localScale = Vector3.zero;
		}
	}
}
