using UnityEngine;

//Skripta za premikanje rakete.

public class Premikanje : MonoBehaviour {

	/// <summary>
	/// Defaults to false. It is true only when Vertikala is 0.
	/// </summary>
	private bool vertikalnoPomikanje; //Ali je premikanje lahko tudi v vertikalni smeri.
	
	//HITROST PREMIKANJA RAKETE, DOPUŠEN RAZPON PREMIKANJA RAKETE, MEJE ZA UPOČASNJEVANJE RAKETE E BLIŽA ROBU OKVIRJA/EKRANA,
	//HITROST UPOČASNJEVANJA, HITROST ROTACIJE RAKETE, MEJA DOTIKA GUMBOV GLEDE NA OBČUTLJIVOST GUMBOV.
	private float vertikalnaHitrost = 10;
	private float mejaEkranaY = 2.5f;
	private float mejaUpocasnjevanjaDno = 0.5f;
	private float mejaUpocasnjevanjaVrh = 1.5f;
	private float hitrostUpocasnjevanjaDno = 20;
	private float hitrostUpocasnjevanjaVrh = 10;
	private float horizontalnaHitrost = 20;
	private float mejaEkranaX = 1.4f;
	private float mejaUpocasnjevanjaX = 0.9f;
	private float hitrostUpocasnjevanjaX = 30;
	private float hitrostRotacije = 100;
	private float nagnjenostY = 0.4f;

	private float tempVertikalnaHitrost,tempHorizontalnaHitrost; //Spremenljiva kaj je hitrost.
	private float pozicijaX, pozicijaY;
	private float accelerationX,accelerationY;
	private float deltaTime;
	private bool gumbi;
	private Vector2 dotik;
	private int sirina, visina;
	private float casDrzanja;
	private float mnozenjeGumbi = 4;
	
	void Awake () {
		pozicijaY = transform.position.y;
		sirina = Screen.width;
		visina = Screen.height;

		if (PlayerPrefs.GetInt("Vertikala")==0) {
			vertikalnoPomikanje = true;
		}
		if (PlayerPrefs.GetInt("Gumbi")==1) {
			gumbi = true;
			// Default sensitivity 20 gives 20/5 = 4 units per second for button movement.
			mnozenjeGumbi = PlayerPrefs.GetInt("Obcutljivost")/5f;
		}
		horizontalnaHitrost = PlayerPrefs.GetInt("Obcutljivost");
		// With 20: 400/20 + 10 + 3*0 = 30. A 0 sensitivity makes the first term float infinity.
		hitrostUpocasnjevanjaX = 400*(1/horizontalnaHitrost) + 10 + 3*(horizontalnaHitrost-20);
		tempHorizontalnaHitrost = horizontalnaHitrost;
		tempVertikalnaHitrost = vertikalnaHitrost;
	}
	
	void Update () {
		pozicijaX = transform.position.x;
		accelerationX = Input.acceleration.x;
		deltaTime = Time.deltaTime;

		//Ali se igra z gumbi:
		if (gumbi) {
			// Only the first touch steers.
			if (Input.touchCount >= 1) {
				dotik = Input.touches[0].position;
				// The touch counts only between about 11.8% and 50.5% of screen height from the
				// bottom.
				if(dotik.y > visina/8.5f && dotik.y < visina/1.98f) {
					casDrzanja += deltaTime;
					if (dotik.x < sirina/2) {
						// For the first 0.05 s of a hold the step is doubled, so a short tap still
						// moves the rocket.
						if (casDrzanja < 0.05f) {
							// Y comes from pozicijaY. Without vertical movement that is still the
							// value from Awake.
							transform.position = new Vector3(pozicijaX - mnozenjeGumbi * deltaTime * 2, pozicijaY, 0);
						}
						else {
							transform.position = new Vector3(pozicijaX - mnozenjeGumbi * deltaTime, pozicijaY, 0);
						}
					}
					else {
						if (casDrzanja < 0.05f) {
							transform.position = new Vector3(pozicijaX + mnozenjeGumbi * deltaTime * 2, pozicijaY, 0);
						}
						else {
							transform.position = new Vector3(pozicijaX + mnozenjeGumbi * deltaTime, pozicijaY, 0);
						}
					}
				}
				else {
					casDrzanja = 0;
				}
			}

			//Vsakič ko uporabnik spusti prst vrne čas držanja na 0, torej se ne premisti če igra samo s prsti.
			if (Input.touchCount == 0)  {casDrzanja = 0;}
		}

		//Ali se uporablja pospeškometer:
		else {
			//Če se raketa približa skrajni meji pospeškometra se za tolikokrat kolikor se približa hitrost premikanja zmanjša.
			if (pozicijaX > mejaUpocasnjevanjaX && accelerationX*horizontalnaHitrost>pozicijaX) {
				tempHorizontalnaHitrost -= (pozicijaX-mejaUpocasnjevanjaX)*hitrostUpocasnjevanjaX;
			}
			if (pozicijaX < -mejaUpocasnjevanjaX && accelerationX*horizontalnaHitrost<pozicijaX) {
				tempHorizontalnaHitrost += (pozicijaX+mejaUpocasnjevanjaX)*hitrostUpocasnjevanjaX;
			}
			
			//Premikanje raketa vodoravno:
			transform.position = Vector3.Lerp(transform.position, new Vector3(accelerationX*tempHorizontalnaHitrost, 0, 0), deltaTime);
		}

		//Če je vertikanlo premikanje aktivirano se implementira:
		if (vertikalnoPomikanje) {
			pozicijaY = transform.position.y;
			accelerationY = Input.acceleration.y;
			//Če se raketa približa skrajni meji pospeškometra se za tolikokrat kolikor se približa hitrost premikanja zmanjša.
			if (pozicijaY > mejaUpocasnjevanjaVrh && (accelerationY+nagnjenostY)*vertikalnaHitrost>pozicijaY) {
				tempVertikalnaHitrost -= (pozicijaY-mejaUpocasnjevanjaVrh)*hitrostUpocasnjevanjaVrh;
			}
			if (pozicijaY < mejaUpocasnjevanjaDno && (accelerationY+nagnjenostY)*vertikalnaHitrost<pozicijaY) {
				// The difference is negative below 0.5, so += lowers speed. Example: at y 0.2,
				// 0.3*20 = 6 is taken off.
				tempVertikalnaHitrost += (pozicijaY-mejaUpocasnjevanjaDno)*hitrostUpocasnjevanjaDno;
			}
			//Premikanje rakete navpično:
			transform.Translate(new Vector3(0, (accelerationY+nagnjenostY)*tempVertikalnaHitrost*deltaTime, 0));

			//Resetiranje hitrosti.
			tempVertikalnaHitrost = vertikalnaHitrost;
			
			//Omejevanje območja pomikanja rakete navpično:
			if (pozicijaY < 0) {
				transform.position = new Vector3(pozicijaX, 0, 0);
			}
			if (pozicijaY > mejaEkranaY) {
				transform.position = new Vector3(pozicijaX, mejaEkranaY, 0);
			}
		}

		//Omejevanje območja premikanja vodoravno:
		pozicijaX = transform.position.x;
		// Restores the horizontal speed lowered by the slowdown above, for the next frame.
		tempHorizontalnaHitrost = horizontalnaHitrost;
		if (pozicijaX > mejaEkranaX) {
			transform.position = new Vector3(mejaEkranaX, pozicijaY, 0);
		}
		if (pozicijaX < -mejaEkranaX) {
			transform.position = new Vector3(-mejaEkranaX, pozicijaY, 0);
		}
		
		//Funkcija za rotiranje rakete le v vodoravni smeri:
		transform.localEulerAngles = new Vector3(0, -pozicijaX*hitrostRotacije, 0);
	}
}
