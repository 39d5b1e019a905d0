using UnityEngine;

//Luč ob ročici: prižge se, ko je ročica naprej, in ugasne, ko je nazaj.
public class LucAlarm : MonoBehaviour {
	public bool vklopi;
	public bool izklopi;

	private Light luc;
	private float hitrostOsvetljevanja=2;

	void Awake(){
		luc=GetComponent<Light>();
	}

	void Update(){
		if(vklopi){
			luc.enabled=true;
			if(luc.intensity<1){
				luc.intensity+=hitrostOsvetljevanja * Time.deltaTime;
			}
			else{
				vklopi=false;
			}
		}
		if(izklopi){
			if(luc.intensity>0){
				luc.intensity-=hitrostOsvetljevanja * Time.deltaTime;
			}
			else{
				luc.enabled=false;
				izklopi=false;
			}
		}
	}
}
