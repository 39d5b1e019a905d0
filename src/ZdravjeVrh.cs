/*
 * Places the top health piece relative to the other two pieces. Above 20 percent health it keeps
 * full size and sits above the middle piece by (1.25·h − 25)·0.0042, which is 0.42 at 100 percent
 * and tracks the middle piece's stretch. From 1 to 20 percent it shrinks like the bottom piece and
 * rests just above it; at 0 or below it is hidden.
 */
using UnityEngine;

public class ZdravjeVrh : MonoBehaviour {

	public ZdravjeSredina sredina;
	public ZdravjeDno dno;
	int relativnoZdravje;
	float lokacijaY, sirina, dolzina;

	public void vrh(int skoda, int oklep){
		relativnoZdravje = 100 - (100 * skoda / oklep);
		if (relativnoZdravje > 20) {
			lokacijaY = sredina.gameObject.transform.position.y + (1.25f * relativnoZdravje - 25) * 0.0042f;
			transform.position = new Vector3 (transform.position.x, lokacijaY, transform.position.z);
			transform.localScale = Vector3.one;

		}
		if (relativnoZdravje <= 20 && relativnoZdravje > 0) {
			dolzina = relativnoZdravje / 2f * 0.1f;
			sirina = Mathf.Sqrt (dolzina);
			transform.localScale = new Vector3 (sirina, dolzina, sirina);
			lokacijaY = dno.gameObject.transform.position.y + relativnoZdravje/2f*0.1f*0.05f;
			transform.position = new Vector3 (transform.position.x, lokacijaY, transform.position.z);
		}
		if (relativnoZdravje <= 0) {
			transform.localScale = Vector3.zero;
		}
	}
}
