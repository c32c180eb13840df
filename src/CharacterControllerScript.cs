using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

/// <summary>
/// Moves the player along the cross-platform "Horizontal" axis; StatsPlayer disables it on death.
/// </summary>
public class CharacterControllerScript : MonoBehaviour {

	public float maxSpeed = 5f;

	void Update () {
		float move = CrossPlatformInputManager.GetAxis ("Horizontal");
		transform.position += new Vector3 (move * maxSpeed * Time.deltaTime, 0, 0);
	}
}
