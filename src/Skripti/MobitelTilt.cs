using UnityEngine;

public class MobitelTilt : MonoBehaviour {								// Nihanje od -1 do 1
	float naklon;														// Naklon glede na stopnjevanje
	float stopnjevanje;
	float hitrost = 100f;												// Hitrost rotacije
	
	void Update(){
		stopnjevanje += 3 * Time.deltaTime;
		// stopnjevanje rises 3 per second, so naklon sweeps from -1 to 1 in 2/3 s and back.
		// Rotation reaches up to 100°/s either way.
		naklon = Mathf.PingPong(stopnjevanje, 2) - 1;					// PingPong v intervalu [0, 2] - 1 => interval je od -1 do 1 (v zgoraj omenjenem intervalu)
		transform.Rotate(0, naklon * hitrost * Time.deltaTime, 0);
	}
}
