/*
 * Shows belezenje.Razdalja each frame, truncated to an int. The x position and font size are set
 * once from the screen's shape.
 */
using UnityEngine;

//Na ekranu se prikazuje razdalja.

public class RazdaljaNapis : MonoBehaviour {

	private int razdalja;
	private float ratio;
	public Belezenje belezenje;

	void Awake () {
		ratio = (float)Screen.height/Screen.width;
		transform.position = new Vector3((ratio-1.6f)*0.04f+0.06f,transform.position.y,transform.position.z);
		guiText.fontSize = Screen.width/13;
	}

	void Update () {
		razdalja = (int)belezenje.Razdalja;
		guiText.text = ""+razdalja;
	}
}
