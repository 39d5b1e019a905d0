/*
 * Shows the stored "Obcutljivost" integer in this object's TextMesh at start and again whenever
 * osvezi is called.
 */
using UnityEngine;

public class ObcutljivostStevilo : MonoBehaviour {

	void Start(){
		GetComponent<TextMesh>().text=PlayerPrefs.GetInt("Obcutljivost")+"";
	}

	public void osvezi(){
		GetComponent<TextMesh>().text=PlayerPrefs.GetInt("Obcutljivost")+"";
	}
}
