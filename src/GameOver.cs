using UnityEngine;

/// <summary>
/// Shows the lose panel when the player dies.
/// </summary>
public class GameOver : MonoBehaviour {

	public GameObject LosePanel;

	public void YouLose () {
		LosePanel.SetActive (true);
	}
}
