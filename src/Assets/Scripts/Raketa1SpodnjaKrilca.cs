using UnityEngine;

//Skripta za obdobno rotiranje spodnjih krilc.

public class Raketa1SpodnjaKrilca : MonoBehaviour {
	
	private float hitrostRotacije = 100;

	void Update () {
		// 100 degrees per second about local Y, independent of frame rate.
		transform.Rotate (new Vector3 (0, hitrostRotacije*Time.deltaTime, 0));
	}
}
