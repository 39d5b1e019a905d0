/*
 * Sizes this object from a diamond count: hidden at 0, growing over 1 to 10, and full size above
 * 10; negative counts leave the scale unchanged.
 */
using UnityEngine;

public class DiamantDno : MonoBehaviour {
	
	private float dolzina, sirina;
	
	public void dno(int diamant) {
		dolzina = diamant * 0.1f;
		// Width is the square root of length, e.g. 5 diamonds gives length 0.5 and width about
		// 0.71.
		sirina = Mathf.Sqrt(dolzina);
		if (diamant > 10) {
			transform.localScale = Vector3.one;
		}
		if (diamant <= 10 && diamant > 0) {
			transform.localScale = new Vector3(sirina, dolzina, sirina);
		}
		if (diamant == 0) {
			transform.localScale = Vector3.zero;
		}
	}
}
