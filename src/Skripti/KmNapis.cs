using UnityEngine;

public class KmNapis : MonoBehaviour {
	float ratio;

	void Awake(){
		ratio = (float) Screen.height / Screen.width;

		// At ratio 1.6, x is 0.27. Each extra 0.1 of ratio adds 0.015.
		transform.position = new Vector3((ratio - 1.6f) * 0.15f + 0.27f, transform.position.y, transform.position.z);	// Translacija zaradi kroga in glede na ratio
		guiText.fontSize = Screen.width/26;																				// Velikost glede na width
	}
}
