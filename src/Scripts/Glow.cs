/*
 * Fades a Light in or out over time. vklop picks a colour from the power-up number and raises the
 * intensity to a target, and izklop lowers it until the light is switched off. While the light is
 * lit, the colour's alpha pulses. When sound is on, an AudioSource on the main camera's sixth
 * child is enabled during fade-in and disabled during fade-out.
 */
using UnityEngine;

public class Glow : MonoBehaviour {

	private Light luc;
	
	private float intensity;
	private bool vklopi;
	private bool izklopi;

	private float hitrostOsvetljevanja=2;
	private float alpha;

	private bool sveti;

	private bool zvok;

	void Awake(){
		// A stored "Zvok" value of 0 means sound is on; any other value leaves zvok false.
		if(PlayerPrefs.GetInt("Zvok")==0)
			zvok=true;
		luc=GetComponent<Light>();
	}

	void Update(){
		if(sveti){
			// PingPong over 0..0.5 plus 0.5 keeps alpha between 0.5 and 1, and because Time.time
			// is halved one full cycle takes 2 seconds.
			alpha=Mathf.PingPong(Time.time/2,0.5f)+0.5f;//da efekt baterija ne gre do 0
			luc.color=new Color(luc.color.r,luc.color.g,luc.color.b,alpha);
		}
		if(vklopi){
			if(zvok)
				Camera.main.transform.GetChild(5).GetComponent<AudioSource>().enabled=true;
			// Intensity rises by 2 per second, so reaching the target of 1 takes about half a
			// second; the last step can go one frame past the target before vklopi clears.
			if(luc.intensity<=intensity){
				luc.intensity+=hitrostOsvetljevanja * Time.deltaTime;
			}
			else{
				vklopi=false;
			}
		}

		if(izklopi){
			if(zvok)
				Camera.main.transform.GetChild(5).GetComponent<AudioSource>().enabled=false;
			if(luc.intensity>0){
				luc.intensity-=hitrostOsvetljevanja * Time.deltaTime;
			}
			else{
				luc.enabled=false;
				izklopi=false;
			}
		}

	}

	public void vklop(int powerUp){
		sveti=true;
		luc.enabled=true;
		// Any number other than 1, 2, 3 or 5 keeps the previous colour and target intensity.
		switch(powerUp){
		case 1: luc.color=Color.white; intensity=1; break;
		case 2: luc.color=Color.yellow; intensity=1; break;
		case 3: luc.color=Color.red; intensity=1;break;
		case 5: luc.color=Color.green; intensity=1;break;
		}
		vklopi=true;
		izklopi=false;
	}
	public void izklop(){
		izklopi=true;
		vklopi=false;
	}
}
