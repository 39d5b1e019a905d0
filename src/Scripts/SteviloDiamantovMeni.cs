/*
 * Shows the stored "SteviloDiamantov" count in a TextMesh at start, and again whenever osvezi is
 * called, as Trgovina.kupi does.
 */
using UnityEngine;

public class SteviloDiamantovMeni : MonoBehaviour {

	void Start(){
		GetComponent<TextMesh>().text=PlayerPrefs.GetInt("SteviloDiamantov")+"";
	}

	public void osvezi(){
		GetComponent<TextMesh>().text=PlayerPrefs.GetInt("SteviloDiamantov")+"";
	}
}
