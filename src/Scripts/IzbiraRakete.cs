/*
 * Activates the child whose index is the stored "Izbira" at start, and hides that child once
 * another script sets konec.
 */
using UnityEngine;

public class IzbiraRakete : MonoBehaviour {

	private int raketa;
	
	public bool konec;

	void Start(){
		raketa=PlayerPrefs.GetInt("Izbira");
		transform.GetChild(raketa).gameObject.SetActive(true);
	}

	void Update(){
		if(konec){
			transform.GetChild(raketa).gameObject.SetActive(false);
			konec=false;
		}
	}

}
