using UnityEngine;

public class MeteorsIncoming : MonoBehaviour {
	float casZacni;
	float hitrost = 0.2f;
	float vrednost = -5f;

	void Awake(){
		if(PlayerPrefs.GetInt("Tutorial") == 0){
			casZacni = Time.time + 28f;
		}else casZacni = Time.time + 1f;						// Brez tutoriala se plakat pokaže po 1 sekundi
	}

	/// <summary>
	/// vrednost rises 4 per second from -5, and speed follows its cube. The poster moves toward +z,
	/// slows to a stop at 1.25 s, then reverses until z ≤ -4 and is deactivated.
	/// </summary>
	void Update () {
		if(Time.time > casZacni){												// Premaknitve tega plakata v igro glede na nastali cas
			if(transform.position.z > -4){
				vrednost += 4 * Time.deltaTime;
				transform.Translate(0, 0, -hitrost*Mathf.Pow(vrednost,3)*Time.deltaTime);
			}else{
				gameObject.SetActive(false);
			}
		}
	}
}
