using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;

/// <summary>
/// Player health, HP bar and death; HP is clamped to 0..100 every frame.
/// </summary>
public class StatsPlayer : MonoBehaviour {

	public float HP = 100;
	public Image HpBar;
	float maxHP;

	public GameObject Armature;//Убрать модельку
	public GameObject Body;// пустышка труп
	CharacterControllerScript CCS;
	bool dead;

	public GameObject[] blood;

	GameOver GO;

	void Awake  () {

		GO = GameObject.FindWithTag ("Finish").GetComponent<GameOver> ();

		// Starting HP is kept as the bar's full value, so a starting HP of 0 would divide by zero
		// below.
		maxHP = HP;

		CCS = GetComponent<CharacterControllerScript> ();
	}
	
	void Update () {

		if (HP > 100) {
			HP = 100;
		}
		if (HP < 0) {
			HP = 0;
		}

		// The dead flag makes death run once: hide the model, spawn the body, call YouLose, stop
		// movement.
		if (HP <= 0 && dead == false) {

			Armature.SetActive (false); //Убираем модельку
			Instantiate (Body, transform.position,transform.rotation); //создаем труп

			GO.YouLose ();

			CCS.enabled = false;
			dead = true;
		}

		// Bar width and colour follow HP/start, e.g. 25 of 100 gives a quarter-wide bar closer to
		// red.
		float uiHP = HP / maxHP;

		HpBar.transform.localScale = new Vector3 (uiHP, 1, 1);
		HpBar.color = Color.Lerp (Color.red, Color.green, HP / maxHP);
	}

	public void Uron(float damage)
	{
		HP -= damage;

		// Picks a random blood effect; an empty blood array would throw here.
		int b = Random.Range (0, blood.Length);
		Instantiate (blood [b], transform.position, transform.rotation);
	}

}
