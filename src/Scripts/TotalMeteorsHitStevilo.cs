/*
 * Writes the stored "ZadetiMeteoriti" value into this object's TextMesh once, at start.
 */
using UnityEngine;

public class TotalMeteorsHitStevilo : MonoBehaviour {

	void Start(){
		GetComponent<TextMesh>().text=PlayerPrefs.GetInt("ZadetiMeteoriti")+"";
	}
}
