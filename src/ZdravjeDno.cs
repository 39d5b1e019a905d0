/*
 * Scales the bottom health piece from health percent 100 − 100·skoda/oklep, using integer
 * division: full size above 20, shrunk from 1 to 20, hidden at 0 or below.
 */
using UnityEngine;

public class ZdravjeDno : MonoBehaviour {

	int relativnoZdravje;
	float dolzina, sirina;

	public void dno(int skoda, int oklep){
		relativnoZdravje = 100 - (100 * skoda / oklep);
		// At 20 percent the length is 1 and the width sqrt(1)=1, matching full size; at 10 percent
		// the length is 0.5 and the width about 0.71.
		dolzina = relativnoZdravje / 2f * 0.1f;
		sirina = Mathf.Sqrt (dolzina);
		if (relativnoZdravje > 20) {
			transform.localScale = Vector3.one;
		}
		if (relativnoZdravje <= 20 && relativnoZdravje > 0) {
			transform.localScale = new Vector3 (sirina, dolzina, sirina);
		}
		if (relativnoZdravje <= 0) {
			transform.localScale = Vector3.zero;
		}
	}
}
