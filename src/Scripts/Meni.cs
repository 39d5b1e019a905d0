using UnityEngine;

//Gumbi pod tablami: štiri table in Play.
public class Meni : MonoBehaviour {
	private Vector2 dotik;
	private int sirina;
	private int visina;
	private bool touch=false;

	public bool odprtaTabla;//odprto okno trgovine, dotiki se ne upoštevajo

	public GameObject[] table;//0 trgovina, 1 cilji, 2 nastavitve, 3 statistika
	public Rocica rocica;
	public Goals goals;

	private int odprta;
	/// <summary>
	/// 100000 stands for no pending load; touching the lever sets it to one second ahead.
	/// </summary>
	private float casIgra=100000;

	private bool zvok;

	void Start(){
		sirina=Screen.width;
		visina=Screen.height;
		prikaziTablo(0);
	}

	void Update(){
		if(Input.touchCount>=1 && !odprtaTabla && !touch){
			dotik=Input.touches[0].position;
			touch=true;
			zvok=PlayerPrefs.GetInt("Zvok")==0;//zvok se lahko spremeni v nastavitvah

			if(dotik.y<visina/4){
				if(zvok){
					// Toggling the source off and on replays the click.
					Camera.main.GetComponent<AudioSource>().enabled=false;
					Camera.main.GetComponent<AudioSource>().enabled=true;
				}
				// A width of 480 with x 480 gives 4, hence the clamp to 3.
				int tabla=(int)(dotik.x*4/sirina);//vsak gumb je četrtina širine
				prikaziTablo(tabla<4 ? tabla : 3);
			}
			else if(dotik.y<visina/2.27f){
				rocica.premakni(true);
				casIgra=Time.time+1;
			}
		}
		if(Input.touchCount==0)
			touch=false;

		if(Time.time>casIgra){
			casIgra=100000;
			Application.LoadLevel("Igra");
		}
	}

	private void prikaziTablo(int tabla){
		if(odprta==1 && tabla!=1)
			goals.zapriGoals();
		for(int i=0;i<table.Length;i++)
			table[i].SetActive(i==tabla);
		odprta=tabla;
	}
}
