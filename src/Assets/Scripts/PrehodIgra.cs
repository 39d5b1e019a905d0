/*
 * Widens the main camera's field of view from 0 to 60 at scene start and then shows the three
 * readouts. Once priblizaj is set from outside, it hides them, narrows the view back to 0 while
 * drifting upward, then calls chartboost.prikazi and loads the "Meni" scene.
 */
using UnityEngine;

//Animacija ko greš v meni.

public class PrehodIgra : MonoBehaviour {

	public ChartboostGame chartboost;
	public bool priblizaj;
	private float vidniKot;
	private float hitrost = 300.0f;
	private bool oddalji = true;
	public DiamantNapis diamantNapis;
	public KmNapis kmNapis;
	public RazdaljaNapis razdlajaNapis;

	void Awake () {
		Camera.main.fieldOfView = 0.0f;
	}

	void Update () {
		if (oddalji) {
			vidniKot = Camera.main.fieldOfView;
			if (vidniKot < 60) {
				// At 300 per second, going from 0 to 60 takes about 0.2 s. Any overshoot past 60
				// is clamped in the else branch on the next frame.
				Camera.main.fieldOfView = vidniKot + hitrost * Time.deltaTime;
			}
			else {
				Camera.main.fieldOfView = 60;
				diamantNapis.gameObject.SetActive(true);
				kmNapis.gameObject.SetActive(true);
				razdlajaNapis.gameObject.SetActive(true);
				oddalji = false;
			}
		}
		if (priblizaj) {
			diamantNapis.gameObject.SetActive(false);
			kmNapis.gameObject.SetActive(false);
			razdlajaNapis.gameObject.SetActive(false);
			vidniKot = Camera.main.fieldOfView;
			if (vidniKot > 0) {
				transform.Translate(0,5*Time.deltaTime,0);
				Camera.main.fieldOfView = vidniKot - hitrost * Time.deltaTime;
			}
			else {
				chartboost.prikazi ();
				Application.LoadLevel("Meni");
			}
		}
	}
}
