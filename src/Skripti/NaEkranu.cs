using UnityEngine;

public class NaEkranu : MonoBehaviour {												// Na rakati

	public Trk raketa;
	public GameObject polozajRakete;													// Greh, da ni statičen, ampak te GO so namenjeni X in Y konstantah raket

	/// <summary>
	/// For all three diamond tags, the diamond's SphereCollider follows magnetAktiven on every
	/// physics step while the diamond is inside the screen trigger. It is disabled whenever the
	/// magnet is off.
	/// </summary>
	void OnTriggerStay(Collider col){													// Preverjanje če je tag rakete in pobiranje diamantov
		if(col.gameObject.tag == "Diamant"){
			SphereCollider diamant = col.gameObject.GetComponent<SphereCollider>();

			if(raketa.magnetAktiven){													// V primeru, da je magnet enabled
				diamant.enabled = true;													// Potem se kasneje v Update Trigger-ja iz Raketa, to diamant pritegne magnetu
			}else{
				diamant.enabled = false;
			}
		}
		if(col.gameObject.tag == "Diamant2"){
			SphereCollider diamant = col.gameObject.GetComponent<SphereCollider>();

			if(raketa.magnetAktiven){														// Enako kot zgoraj
				diamant.enabled = true;
			}else{
				diamant.enabled = false;
			}
		}
		if(col.gameObject.tag == "Diamant3"){
			SphereCollider diamant = col.gameObject.GetComponent<SphereCollider>();

			if(raketa.magnetAktiven){														// Enako kot zgoraj
				diamant.enabled = true;
			}else{
				diamant.enabled = false;
			}
		}
	}

	/// <summary>
	/// IzstrelekSpawn reads this as the x of the shot spawn point.
	/// </summary>
	public float RaketaX(){																// Pridobivanje X pozicije rakete (in s tem izstrelka)
		return polozajRakete.transform.position.x;
	}

	/// <summary>
	/// IzstrelekSpawn adds its own 0.5 offset to this y.
	/// </summary>
	public float RaketaY(){																// Pridobivanje Y pozicije rakete (in s tem izstrelka)
		return polozajRakete.transform.position.y; 
	}

	/// <summary>
	/// MeteoritLet and MeteoritSpawn read this every frame to speed meteors up and spawn more of
	/// them.
	/// </summary>
	public bool boost;																	// Spremenljivka, ki aktivira boost, ki je določena v raketi
}
