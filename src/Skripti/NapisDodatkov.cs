/*
 * Shows a GUI text that stays for one second, then loses alpha at one unit per second and destroys
 * its object once transparent; font size and x offset follow the screen.
 */
using UnityEngine;

public class NapisDodatkov : MonoBehaviour {
	float cas = 1;
	float zacetekBledenja;
	float hitrostBledenja = 1;
	float ratio;

	void Start(){
		zacetekBledenja = Time.time + cas;												// Postavitev časa, ko se ta prične izpucevati

		guiText.fontSize = Screen.width/23;
		ratio = (float) Screen.height / Screen.width;

		// A ratio of 1.78 shifts x by -0.018; a ratio of 1.6 leaves it unchanged.
		transform.position = new Vector3((1.6f - ratio) * 0.1f + transform.position.x, transform.position.y, transform.position.z);
	}

	void Update () {
		if(Time.time > zacetekBledenja){																				// Pri začetku izpucevanja
			guiText.color = new Color(guiText.color.r, guiText.color.g, guiText.color.b, guiText.color.a - hitrostBledenja * Time.deltaTime);
		}

		if(guiText.color.a <= 0)
			Destroy(gameObject);
	}
}
