/*
 * Labels the "Tutorial" setting On or Off in this object's TextMesh when it wakes, and spremeni
 * flips both label and stored value; any nonzero value counts as Off.
 */
using UnityEngine;

//"Tutorial" 0: tutorial se prikaže pri naslednjem letu, 1: že opravljen
public class OznacbaTutorial : MonoBehaviour {

	private void Awake() {
		if (PlayerPrefs.GetInt("Tutorial") == 0) {
			GetComponent<TextMesh>().text = "On";
		} else {
			GetComponent<TextMesh>().text = "Off";
		}
	}

	public void spremeni() {
		if (PlayerPrefs.GetInt("Tutorial") == 0) {
			GetComponent<TextMesh>().text = "Off";
			PlayerPrefs.SetInt("Tutorial", 1);
		} else {
			GetComponent<TextMesh>().text = "On";
			PlayerPrefs.SetInt("Tutorial", 0);
		}
	}
}
