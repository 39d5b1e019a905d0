/*
 * Writes the stored "SteviloIger" value into this object's TextMesh once, at start.
 */
using UnityEngine;

public class TotalGamesStevilo : MonoBehaviour {

	void Start(){
		GetComponent<TextMesh>().text=PlayerPrefs.GetInt("SteviloIger")+"";
	}
}
