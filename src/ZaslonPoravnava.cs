/*
 * Sets X from the screen's height/width ratio once: a ratio of 1.6 gives -0.56, and each extra 0.1
 * shifts it 0.06.
 */
using UnityEngine;

public class ZaslonPoravnava : MonoBehaviour {

	float ratio;

	void Start () {
		ratio = (float)Screen.height/Screen.width;
		transform.position = new Vector3 ((ratio-1.6f)*0.6f-0.56f, transform.position.y, transform.position.z);
	}
}
