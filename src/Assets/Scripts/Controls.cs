/*
 * Shows and toggles the control scheme stored in the Gumbi preference: 1 means Touch, and any
 * other value, including an unset key read as 0, means Tilt; spremeni flips between the two.
 */
using UnityEngine;

public class Controls : MonoBehaviour {

	private void Awake() {
		if (PlayerPrefs.GetInt("Gumbi") == 1) {
			GetComponent<TextMesh>().text = "Touch";
		} else {
			GetComponent<TextMesh>().text = "Tilt";
		}
	}

	public void spremeni() {
		if (PlayerPrefs.GetInt("Gumbi") == 1) {
			GetComponent<TextMesh>().text = "Tilt";
			PlayerPrefs.SetInt("Gumbi", 0);
		} else {
			GetComponent<TextMesh>().text = "Touch";
			PlayerPrefs.SetInt("Gumbi", 1);
		}
	}
}
