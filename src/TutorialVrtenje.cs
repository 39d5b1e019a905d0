/*
 * Spins its object about the Y axis at 200 degrees per second.
 */
using UnityEngine;

public class TutorialVrtenje : MonoBehaviour {

	float hitrostVrtenja = 200;

	void Update () {
		transform.Rotate (0, hitrostVrtenja * Time.deltaTime, 0);
	}
}
