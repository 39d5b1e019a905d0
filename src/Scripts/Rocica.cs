/*
 * Animates a lever. premakni chooses a direction, and Update rotates the lever around X until a
 * limit is reached. It then sets vklopi or izklopi on both LucAlarm lights.
 */
using UnityEngine;

public class Rocica : MonoBehaviour {
	private bool rotiraj;
	private bool rotirajNazaj;
	private bool rotirano;

	public LucAlarm luc1;
	public LucAlarm luc2;

	private float zacetnaRotacijaX=-0.3f;
	private float koncnaRotacijaX=0.05f;
	private float hitrostRotiranja=150;

	void Update () {
		if(rotiraj){
			// rotirano is set on the first frame of forward motion, so a second premakni(true)
			// during the swing sends the lever back.
			rotirano=true;//prišla je naprej
			// transform.rotation.x is a quaternion component, not an angle in degrees, so the
			// limits -0.3 and 0.05 are compared against that component.
			if(transform.rotation.x<koncnaRotacijaX){
				transform.Rotate(-hitrostRotiranja*Time.deltaTime,0,0);
			}
			else{
				luc1.vklopi=true;
				luc2.vklopi=true;
				rotiraj=false;
			}
		}
		if(rotirajNazaj){
			rotirano=false;
			if(transform.rotation.x>zacetnaRotacijaX){
				transform.Rotate(hitrostRotiranja*Time.deltaTime,0,0);
			}
			else{
				luc1.izklopi=true;
				luc2.izklopi=true;
				rotirajNazaj=false;
			}
		}
	}

	/// <summary>
	/// With vklop true, the lever moves opposite to its last direction; with false, it always moves
	/// back.
	/// </summary>
	public void premakni(bool vklop){
		if(vklop){
			if(rotirano){
				rotirajNazaj=true;
				rotiraj=false;
			}
			else
			{
				rotiraj=true;
				rotirajNazaj=false;
			}
		}
		else{
			rotirajNazaj=true;
			rotiraj=false;
		}
	}	
}
