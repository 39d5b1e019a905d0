/*
 * Spins its object about the local X axis at 200 degrees per second.
 */
using UnityEngine;

public class TutorialMeteorit : MonoBehaviour {

	float hitrostVrtenja = 200;

	void Update () {
		transform.Rotate (-hitrostVrtenja * Time.deltaTime, 0, 0);
	}
}
