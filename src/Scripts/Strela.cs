/*
 * Flickers a light like lightning: every 0.2 seconds it is switched on if Random.value is above
 * 0.8 (about a 20% chance), otherwise off.
 */
using UnityEngine;

public class Strela : MonoBehaviour {

	private float minCas=0.2f;
	private float casVmes=0.8f;
	
	private float zadnjic;

	private Light luc;

	void Start(){
		luc=GetComponent<Light>();
	}
	
	void Update(){
		if(Time.time-zadnjic>minCas){
			if(Random.value>casVmes){
				luc.enabled=true;
			}
			else{
				luc.enabled=false;
			}
			zadnjic=Time.time;
		}
	}

}
