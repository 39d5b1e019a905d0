/*
 * Rewards a near miss by noting the rocket's damage when a meteor enters this trigger. If the
 * damage is unchanged when the meteor leaves, two diamonds are added, the diamond display is
 * refreshed and a close-miss label is requested through napis.
 */
using UnityEngine;

public class CloseMiss : MonoBehaviour {
	
	public DodatniDiamanti dodatniDiamanti;
	public Trk trk;
	private int diamantSum = 2, skoda;
	
	// Use this for initialization
	private void Start () {
	}
	
	// Update is called once per frame
	private void Update () {
	
	}
	
	private void OnTriggerEnter(Collider col) {
		if (col.gameObject.tag == "Meteorit") {
			skoda = trk.skoda;
		}
	}
	private void OnTriggerExit(Collider col) {
		if (col.gameObject.tag == "Meteorit" && trk.skoda == skoda) {
			trk.diamant += diamantSum;
			trk.tempDiamant += diamantSum;
			trk.SendMessage("diamantPrikaz");
			dodatniDiamanti.napis = 1;
		}
	}
}
