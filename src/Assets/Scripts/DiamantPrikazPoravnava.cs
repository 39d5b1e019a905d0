/*
 * Sets this object's x from the screen's height-to-width ratio once at start: ratio 1.6 gives
 * 0.75, and about 1.78 (16:9 portrait) gives about 0.64.
 */
using UnityEngine;

public class DiamantPrikazPoravnava : MonoBehaviour {
	
	private float ratio;
	
	// Use this for initialization
	private void Start () {
		ratio = (float)Screen.height / Screen.width;
		transform.position = new Vector3((1.6f-ratio)*0.6f+0.75f, transform.position.y, transform.position.z);
	}
}
