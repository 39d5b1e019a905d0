using UnityEngine;

public class KoncnaEksplozija : MonoBehaviour {
	float trajanje = 1.9f;
	float casIzklopa;

	void Start () {
		// 1.9 s after Start the object is deactivated, not destroyed.
		casIzklopa = Time.time + trajanje;			// Shranjevanje časa izklopa
	}
	
	void Update () {
		if(Time.time > casIzklopa)					// Če čas prekorači izklop, se izklopi GO
			gameObject.SetActive(false);
	}
}
