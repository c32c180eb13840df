/*
 * Counts down Timer seconds from Start, clamping at zero, then loads the Menu scene.
 */
using UnityEngine;

public class logo : MonoBehaviour {

	float TimerDown;
	public float Timer;
	void Start () {
		TimerDown = Timer;
	}
	
	void Update () {

		if (TimerDown > 0) {
			TimerDown -= Time.deltaTime;
		}
		if (TimerDown < 0) {
			TimerDown = 0;
		}

		if (TimerDown == 0) {
			Application.LoadLevel("Menu");
		}
	}
}
