/*
 * A projectile aimed at the first touch point. Start maps the touch into a view area 3 wide and
 * 4.5 high, centred on x=0. On the first frame after a "Raketa" trigger reports the rocket's
 * position, Update computes a fixed velocity from the rocket toward that point and tilts the
 * sprite to match. It then translates every frame. Hitting a "Meteorit" spawns eksplozija and
 * destroys the projectile, and leaving "Ekran" also destroys it.
 */
using UnityEngine;

public class IzstrelekLet : MonoBehaviour {
	private float sila=0.2f;//max. sila

	private Vector2 dotik;

	private float sirinaVidnega=3;
	private float visinaVidnega=4.5f;

	public GameObject eksplozija;

	private float xVidnega;
	private float yVidnega;
	
	private float tempX;
	private float tempY;

	private float silaX;
	private float silaY;

	private float koeficient;

	private float raketaX;
	private float raketaY;

	private float deltaTime;

	private float mnozenjeSil=60;

	private int minus;

	private bool first=true;
	private bool zaznanaRaketa;//pozicija rakete je ze prebrana

	void Start(){
		if(PlayerPrefs.GetInt("Zvok")==0)
		   GetComponent<AudioSource>().enabled = true;

		// Reads touches[0], so a touch must be active on the frame this object starts.
		dotik=Input.touches[0].position;
		// Example: on a 1080-wide screen, a touch at x=810 gives 3*810/1080-1.5 = 0.75.
		xVidnega=(sirinaVidnega*dotik.x)/Screen.width-sirinaVidnega/2;
		yVidnega=(visinaVidnega*dotik.y)/Screen.height;
	}

	void Update(){
		deltaTime=Time.deltaTime;
		if(zaznanaRaketa && first){

			if(xVidnega>raketaX){
				tempX=xVidnega-raketaX;
				minus=1;
			}
			else{
				tempX=raketaX-xVidnega;
				minus=-1;
			}
			tempY=yVidnega-raketaY;
			
			// koeficient scales the offset so that its length becomes sila/√2. For example,
			// tempX=3 and tempY=4 give √(0.04/50)≈0.0283, so silaY≈0.113, and silaX≈0.0141 after
			// the extra division by 6.
			koeficient=Mathf.Sqrt(Mathf.Pow(sila,2)/(2*(Mathf.Pow(tempX,2)+Mathf.Pow(tempY,2))));
			silaX=tempX*koeficient*minus/6;
			silaY=tempY*koeficient;

			// Multiplying silaX by 10 partly undoes the division by 6 for the tilt angle; 57.3
			// converts the arctangent from radians to degrees.
			transform.Rotate(new Vector3(0,0,-Mathf.Atan(silaX*10/silaY)*57.3f));
			first=false;
		}

		// Until a rocket is detected, silaX and silaY are 0 and the projectile stays put.
		// Multiplying by 60 and deltaTime means that at 60 fps each frame moves by the sila
		// values.
		transform.Translate(new Vector3(silaX*deltaTime*mnozenjeSil,silaY*deltaTime*mnozenjeSil,0));
	}

	void OnTriggerStay(Collider col){
		if(col.gameObject.tag=="Raketa"){
			raketaX=col.gameObject.transform.position.x;
			raketaY=col.gameObject.transform.position.y;
			zaznanaRaketa=true;

		}
	}

	void OnTriggerEnter(Collider col){
		if(col.gameObject.tag=="Meteorit"){
			Instantiate(eksplozija,transform.position,transform.rotation);
			Destroy(gameObject);

		}
	}

	void OnTriggerExit(Collider col){
		if(col.gameObject.tag=="Ekran")
			Destroy(gameObject);
	}
}
