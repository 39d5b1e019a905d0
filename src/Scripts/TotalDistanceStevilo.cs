/*
 * Writes the stored "SkupnaRazdalja" value into this object's TextMesh once, at start.
 */
using UnityEngine;

public class TotalDistanceStevilo : MonoBehaviour {

	void Start(){
		GetComponent<TextMesh>().text=PlayerPrefs.GetInt("SkupnaRazdalja")+"";
	}

}
