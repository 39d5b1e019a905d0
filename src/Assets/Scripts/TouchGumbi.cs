using UnityEngine;

//Premikanje z gumbi se počasi izclopi. Gumbi služijo samo za to le v prvem delovanju igre.

public class TouchGumbi : MonoBehaviour {
	
	public GameObject parent;
	private float hitrost = 0.2f;

	void Awake () {
		if (PlayerPrefs.GetInt("Gumbi")==0) {
			parent.SetActive(false);
		}
	}
	
	void Update () {
		// Alpha drops 0.2 per second, so a full fade takes 5 s. It needs a material that uses
		// alpha.
		renderer.material.color = new Color(1,1,1,renderer.material.color.a-hitrost*Time.deltaTime);
		if (renderer.material.color.a <= 0) {
			parent.SetActive(false);
		}
	}
}
