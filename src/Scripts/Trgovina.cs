/*
 * A store screen with a 4x2 grid of touch areas for products 1–8. Product 1 and owned rockets 2–7
 * become the stored "Izbira". An unowned item opens StoreUprasanje if "SteviloDiamantov" covers
 * its price, or StoreOpozorilo if not. The owned boost (8) toggles "IzbiraBoost". kupi, called
 * from StoreUprasanje, spends the diamonds, records ownership and updates the child objects. All
 * state lives in PlayerPrefs, and children are addressed by fixed index.
 */
using UnityEngine;

public class Trgovina : MonoBehaviour {
	private Vector2 dotik;
	private int sirina;
	private int visina;
	/// <summary>
	/// Latches after a press so a held finger counts once; it resets when no fingers touch the
	/// screen.
	/// </summary>
	private bool touch=false;

	/// <summary>
	/// Set by the two boards while they are open, so the grid ignores touches behind them.
	/// </summary>
	public bool odprtaTabla;

	/// <summary>
	/// Prices indexed by product number: 1 costs nothing and 8 is the boost.
	/// </summary>
	private int[] cena={0,0,1000,3000,5000,10000,15000,20000,1500};

	public StoreOpozorilo storeOpozorilo;//prazni tablici
	public StoreUprasanje storeUprasanje;

	public SteviloDiamantovMeni prikazDiamantov;

	private bool zvok;

	void Awake(){
		if(PlayerPrefs.GetInt("Zvok")==0)
			zvok=true;
		sirina=Screen.width;
		visina=Screen.height;

		// Child Izbira+14 highlights the selected product, so children 15–21 mark products 1–7;
		// child 22 marks the boost as selected.
		transform.GetChild(PlayerPrefs.GetInt("Izbira")+14).gameObject.SetActive(true);

		if(PlayerPrefs.GetInt("IzbiraBoost")==1){
			transform.GetChild(22).gameObject.SetActive(true);
		}

		// Each rocket n (2–7) has two children, 2n-1 and 2n. The first is shown when "Raketa"+n is
		// nonzero (owned), the second when it is 0. Children 0 and 1 do the same for the boost.
		if(PlayerPrefs.GetInt("Raketa2")==0){
			transform.GetChild(3).gameObject.SetActive(false);
			transform.GetChild(4).gameObject.SetActive(true);
		}
		else{
			transform.GetChild(3).gameObject.SetActive(true);
			transform.GetChild(4).gameObject.SetActive(false);
		}
		if(PlayerPrefs.GetInt("Raketa3")==0){
			transform.GetChild(5).gameObject.SetActive(false);
			transform.GetChild(6).gameObject.SetActive(true);
		}
		else{
			transform.GetChild(5).gameObject.SetActive(true);
			transform.GetChild(6).gameObject.SetActive(false);
		}
		if(PlayerPrefs.GetInt("Raketa4")==0){
			transform.GetChild(7).gameObject.SetActive(false);
			transform.GetChild(8).gameObject.SetActive(true);
		}
		else{
			transform.GetChild(7).gameObject.SetActive(true);
			transform.GetChild(8).gameObject.SetActive(false);
		}
		if(PlayerPrefs.GetInt("Raketa5")==0){
			transform.GetChild(9).gameObject.SetActive(false);
			transform.GetChild(10).gameObject.SetActive(true);
		}
		else{
			transform.GetChild(9).gameObject.SetActive(true);
			transform.GetChild(10).gameObject.SetActive(false);
		}
		if(PlayerPrefs.GetInt("Raketa6")==0){
			transform.GetChild(11).gameObject.SetActive(false);
			transform.GetChild(12).gameObject.SetActive(true);
		}
		else{
			transform.GetChild(11).gameObject.SetActive(true);
			transform.GetChild(12).gameObject.SetActive(false);
		}
		if(PlayerPrefs.GetInt("Raketa7")==0){
			transform.GetChild(13).gameObject.SetActive(false);
			transform.GetChild(14).gameObject.SetActive(true);
		}
		else{
			transform.GetChild(13).gameObject.SetActive(true);
			transform.GetChild(14).gameObject.SetActive(false);
		}
		if(PlayerPrefs.GetInt("Boost")==0){
			transform.GetChild(0).gameObject.SetActive(false);
			transform.GetChild(1).gameObject.SetActive(true);
		}
		else{
			transform.GetChild(0).gameObject.SetActive(true);
			transform.GetChild(1).gameObject.SetActive(false);
		}
	}
	
	void Update(){
		if(Input.touchCount>=1 && !odprtaTabla && !touch){
			dotik= Input.touches[0].position;
			touch=true;
			zvok=PlayerPrefs.GetInt("Zvok")==0;
			
			// The top row spans visina/1.41 to visina/1.07, and columns are width quarters. On
			// 1080x1920, a touch at (300,1500) lands in the top row's second column and selects
			// product 2.
			if(dotik.y>=visina/1.41f && dotik.y<visina/1.07f){
				if(dotik.x<=sirina/4){
					izbira(1);
				}
				if(dotik.x>sirina/4 && dotik.x<=sirina/2){
					izbira(2);
				}
				if(dotik.x>sirina/2 && dotik.x<=0.75f*sirina){
					izbira(3);
				}
				if(dotik.x>0.75f*sirina){
					izbira(4);
				}
			}
			// A touch at exactly visina/1.41 goes to the top row, because that test uses >= and
			// this one uses strict >.
			if(dotik.y>visina/2.07f && dotik.y<visina/1.41f){
				if(dotik.x<=sirina/4){
					izbira(5);
				}
				if(dotik.x>sirina/4 && dotik.x<=sirina/2){
					izbira(6);
				}
				if(dotik.x>sirina/2 && dotik.x<=0.75f*sirina){
					izbira(7);
				}
				if(dotik.x>0.75f*sirina){
					izbira(8);
				}
			}
		}
		if(Input.touchCount==0)
			touch=false;
	}

	private void izbira(int izdelek){//funkcija, ki poskrbi za highlight izbranega izdelka in sporoči izbiro za boost
		if(zvok){
			Camera.main.GetComponent<AudioSource>().enabled=false;
			Camera.main.GetComponent<AudioSource>().enabled=true;
		}

		if(izdelek==1){
			// The old highlight is hidden before the new choice is saved, because its index comes
			// from the stored value.
			transform.GetChild(PlayerPrefs.GetInt("Izbira")+14).gameObject.SetActive(false);
			PlayerPrefs.SetInt("Izbira",1);
			transform.GetChild(izdelek+14).gameObject.SetActive(true);
		}
		if(izdelek==8){
			if(PlayerPrefs.GetInt("Boost")==0){
				// The check uses >=, so a balance equal to the price is enough.
				if(PlayerPrefs.GetInt("SteviloDiamantov")>=cena[izdelek]){
					storeUprasanje.gameObject.SetActive(true);
					storeUprasanje.prikazi=true;
					storeUprasanje.izbira=izdelek;
				}
				else{
					storeOpozorilo.gameObject.SetActive(true);
					storeOpozorilo.prikazi=true;	
				}
			}
			else{
				// Each press on the owned boost flips "IzbiraBoost", and child 22 follows it.
				if(PlayerPrefs.GetInt("IzbiraBoost")==0){
					PlayerPrefs.SetInt("IzbiraBoost",1);
					transform.GetChild(22).gameObject.SetActive(true);
				}
				else{
					PlayerPrefs.SetInt("IzbiraBoost",0);
					transform.GetChild(22).gameObject.SetActive(false);
				}
			}
		}
		if(izdelek>1 && izdelek<8){
			// Keys are built as "Raketa" plus the product number, matching the keys read in Awake.
			if(PlayerPrefs.GetInt("Raketa"+izdelek)==0){
				if(PlayerPrefs.GetInt("SteviloDiamantov")>=cena[izdelek]){
					storeUprasanje.gameObject.SetActive(true);
					storeUprasanje.prikazi=true;
					storeUprasanje.izbira=izdelek;
				}
				else{
					storeOpozorilo.gameObject.SetActive(true);
					storeOpozorilo.prikazi=true;	
				}
			}
			else{
				transform.GetChild(PlayerPrefs.GetInt("Izbira")+14).gameObject.SetActive(false);
				PlayerPrefs.SetInt("Izbira",izdelek);
				transform.GetChild(izdelek+14).gameObject.SetActive(true);
			}
		}
	}

	public void kupi(int nakup){
		// The price is subtracted and the diamond display refreshed first. Product 8 then marks
		// the boost as owned and selected, and shows child 0 in place of child 1.
		PlayerPrefs.SetInt("SteviloDiamantov",PlayerPrefs.GetInt("SteviloDiamantov")-cena[nakup]);
		prikazDiamantov.osvezi();
		if(nakup==8){
			PlayerPrefs.SetInt("Boost",1);
			PlayerPrefs.SetInt("IzbiraBoost",1);
			transform.GetChild(22).gameObject.SetActive(true);
			transform.GetChild(0).gameObject.SetActive(true);
			transform.GetChild(1).gameObject.SetActive(false);
		}
		if(nakup>1 && nakup<8){
			PlayerPrefs.SetInt("Raketa"+nakup,1);
			// nakup+(nakup-1) and nakup+nakup are the owned and not-owned children 2n-1 and 2n.
			// For example, product 4 shows child 7 and hides child 8.
			transform.GetChild(nakup+(nakup-1)).gameObject.SetActive(true);
			transform.GetChild(nakup+nakup).gameObject.SetActive(false);
			// A bought rocket becomes the current choice at once, so the highlight moves from the
			// old Izbira+14 to nakup+14.
			transform.GetChild(PlayerPrefs.GetInt("Izbira")+14).gameObject.SetActive(false);
			PlayerPrefs.SetInt("Izbira",nakup);
			transform.GetChild(nakup+14).gameObject.SetActive(true);
		}
	}

}
