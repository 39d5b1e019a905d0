/*
 * Shows "Vertikala" as On for 0 and Off otherwise when the object wakes; spremeni writes the
 * opposite value and label, so a stray value such as 5 toggles to 0.
 */
using UnityEngine;

//"Vertikala" 0: navpično premikanje vklopljeno, 1: izklopljeno
public class OznacbaVertikala : MonoBehaviour {

	private void Awake() {
		if (PlayerPrefs.GetInt("Vertikala") == 0) {
			GetComponent<TextMesh>().text = "On";
		} else {
			GetComponent<TextMesh>().text = "Off";
		}
	}

	public void spremeni() {
		if (PlayerPrefs.GetInt("Vertikala") == 0) {
			GetComponent<TextMesh>().text = "Off";
			PlayerPrefs.SetInt("Vertikala", 1);
		} else {
			GetComponent<TextMesh>().text = "On";
			PlayerPrefs.SetInt("Vertikala", 0);
		}
	}
}
