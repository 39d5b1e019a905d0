/*
 * Stretches the middle health piece vertically; above 20 percent health the Y scale is (1.25·h −
 * 25)/100, so 100 gives 1 and 21 gives about 0.01; below that it is hidden.
 */
using UnityEngine;

public class ZdravjeSredina : MonoBehaviour {

	int relativnoZdravje;
	float dolzina;

	public void sredina(int skoda, int oklep){
		relativnoZdravje = 100 - (100 * skoda / oklep);
		if (relativnoZdravje > 20) {
			dolzina = (1.25f * relativnoZdravje - 25) * 0.01f;
			transform.localScale = new Vector3 (1, dolzina, 1);
		} else {
			transform.localScale = Vector3.zero;
		}
	}
}
