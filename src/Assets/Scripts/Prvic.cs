using UnityEngine;

//Ko se prvič igra se nastavijo opcije.

public class Prvic : MonoBehaviour {
	void Awake () {
		// GetInt returns 0 for a missing key, so this only runs on first launch. Vertikala 1
		// leaves vertical movement off.
		if (PlayerPrefs.GetInt("Prvic")==0) {
			PlayerPrefs.SetInt("Prvic",1);
			PlayerPrefs.SetInt("Izbira",1);
			PlayerPrefs.SetInt("Vertikala",1);
			PlayerPrefs.SetInt("Obcutljivost",20);
		}
	}
}
