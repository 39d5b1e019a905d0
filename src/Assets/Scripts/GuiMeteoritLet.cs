/*
 * Gives each decorative meteor random motion: at start it picks a sideways force, a depth force, a
 * spin per axis and an extra scale of up to 1.5. Each physics step then pushes it upward by 3 plus
 * those forces and spins it.
 */
using UnityEngine;

public class GuiMeteoritLet : MonoBehaviour {

	private float silaX, silaZ, povecanje, rotacijaX, rotacijaY, rotacijaZ;
	private float silaY = 3, maxSilaX = 1, maxVelikost = 1.5f, rotacija = 300;
	private float maxSilaZ = 5f;
	
	// Use this for initialization
	private void Start () {
		silaX = Random.Range(-maxSilaX, maxSilaX);
		povecanje = Random.Range(0, maxVelikost);
		rotacijaX = Random.Range(-rotacija, rotacija);
		rotacijaY = Random.Range(-rotacija, rotacija);
		rotacijaZ = Random.Range(-rotacija, rotacija);
		// The range is -2.5 to 5 and is negated when applied, so about two thirds of meteors push
		// toward negative z.
		silaZ = Random.Range(-maxSilaZ/2, maxSilaZ);
		transform.localScale += new Vector3(povecanje, povecanje, povecanje);
	}
	
	private void FixedUpdate () {
		rigidbody.AddForce(new Vector3(silaX, silaY, -silaZ));
		// Inside FixedUpdate, Time.deltaTime returns the fixed step, so spin is per second of
		// physics time.
		transform.Rotate(new Vector3(rotacijaX*Time.deltaTime, rotacijaY*Time.deltaTime, rotacijaZ*Time.deltaTime));
	}
}
