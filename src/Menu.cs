using UnityEngine;

/// <summary>
/// Menu: plays the buttons' click sound.
/// </summary>
public class Menu : MonoBehaviour {

	public AudioSource Sound;

	public void SoundWave () {
		Sound.Play ();
	}
}
