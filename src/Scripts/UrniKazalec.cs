/*
 * Turns a clock's hour hand. Once a minute of game time, starting on the first frame, it reads the
 * system hour and sets the hand at 30 degrees per hour.
 */
using UnityEngine;


public class UrniKazalec : MonoBehaviour {



	private float interval=60;
	private int ure;
	private float preveri;
	private int kot;

	
	void Update(){
		if(Time.time>preveri){
			preveri=Time.time + interval;
			ure=System.DateTime.Now.Hour;
			kot=ure*30;
			// kot sets the y angle to 90-kot and tilts x and z by 45 times its sine and cosine. At
			// 15:00, kot is 450.
			transform.eulerAngles=new Vector3(45*Mathf.Sin(Mathf.Deg2Rad*kot),90-kot,45*Mathf.Cos(Mathf.Deg2Rad*kot));
		}

	}

}
