using UnityEngine;

//Skripta za obdobno rotiranje propelerja.

public class Raketa4Propeler : MonoBehaviour {
	
	private float hitrostRotacije = 300;
	
	void Update () {
		// 300 degrees per second, about 0.83 turns per second.
		transform.Rotate (new Vector3 (0, hitrostRotacije*Time.deltaTime, 0));
	}
}
