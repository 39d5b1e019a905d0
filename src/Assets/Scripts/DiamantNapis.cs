/*
 * Places and sizes a GUIText diamond counter for the screen's aspect ratio and redraws the public
 * diamant value every frame.
 */
using UnityEngine;

public class DiamantNapis : MonoBehaviour {

	public int diamant;
	private float ratio;
	
	private void Awake () {
		ratio = (float)Screen.height / Screen.width;
		// GUIText positions are in viewport units; a 16:9 portrait screen, ratio about 1.78, gives
		// x ≈ 0.75.
		transform.position = new Vector3((1.6f-ratio)*0.1f+0.77f, transform.position.y, transform.position.z);
		guiText.fontSize = Screen.width / 13;
	}
	
	// Update is called once per frame
	private void Update () {
		guiText.text = diamant + "";
	}
}
