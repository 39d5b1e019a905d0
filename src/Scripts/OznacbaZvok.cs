/*
 * Shows "Zvok" as On only when it is 0, and spremeni switches the TextMesh label and the stored 0
 * or 1 together.
 */
using UnityEngine;

//"Zvok" 0: zvok vklopljen
public class OznacbaZvok : MonoBehaviour {

	private void Awake() {
		if (PlayerPrefs.GetInt("Zvok") == 0) {
			GetComponent<TextMesh>().text = "On";
		} else {
			GetComponent<TextMesh>().text = "Off";
		}
	}

	public void spremeni() {
		if (PlayerPrefs.GetInt("Zvok") == 0) {
			GetComponent<TextMesh>().text = "Off";
			PlayerPrefs.SetInt("Zvok", 1);
		} else {
			GetComponent<TextMesh>().text = "On";
			PlayerPrefs.SetInt("Zvok", 0);
		}
	}
}
