/*
 * Runs a five-weapon shop on top of DataBase. Start loads the balance and purchase flags, writing
 * zero defaults when their PlayerPrefs keys are absent, then swaps Buy for Take buttons on owned
 * weapons, saves and shows the balance. ButtonBuy spends from the cached balance and persists it,
 * and ButtonTake picks the equipped weapon name. Both use the DataBase and Menu that Start
 * fetches, so they rely on Start having run.
 */
using UnityEngine;
using UnityEngine.UI;

public class Shop : MonoBehaviour {

	/// <summary>
	/// Cached balance: ButtonBuy spends from it and writes it back to db.Money, and UpdateCanvas
	/// displays it.
	/// </summary>
	int myMoney;
	public Text MMT;
	DataBase db;

	int buyWP1, buyWP2, buyWP3, buyWP4, buyWP5;
	
	public GameObject Take1, Take2, Take3, Take4, Take5;
	public GameObject Buy1, Buy2, Buy3, Buy4, Buy5;
	
	Menu m;

	void Start () {

		db = GetComponent <DataBase> ();

		m = GetComponent<Menu>();
		
		
		// A missing key leaves myMoney at 0, matching the 0 written to db.Money, and each weapon
		// flag below follows the same pattern.
		if (PlayerPrefs.HasKey ("money")) {
			myMoney = db.Money;
		}
		else {
			db.Money = 0;
		}

		if (PlayerPrefs.HasKey ("weapon1")) {
			buyWP1 = db.isBuyWeapon1;
		}
		else {
			db.isBuyWeapon1 = 0;
		}
		
		if (PlayerPrefs.HasKey ("weapon2")) {
			buyWP2 = db.isBuyWeapon2;
		}
		else {
			db.isBuyWeapon2 = 0;
		}
		
		if (PlayerPrefs.HasKey ("weapon3")) {
			buyWP3 = db.isBuyWeapon3;
		}
		else {
			db.isBuyWeapon3 = 0;
		}
		
		if (PlayerPrefs.HasKey ("weapon4")) {
			buyWP4 = db.isBuyWeapon4;
		}
		else {
			db.isBuyWeapon4 = 0;
		}
		
		if (PlayerPrefs.HasKey ("weapon5")) {
			buyWP5 = db.isBuyWeapon5;
		}
		else {
			db.isBuyWeapon5 = 0;
		}
		
		
		// Owned weapons (flag 1) show Take and hide Buy, while the others keep their scene state.
		if (buyWP1 == 1) {
			Take1.SetActive (true);
			Buy1.SetActive (false);
		}
		if (buyWP2 == 1) {
			Take2.SetActive (true);
			Buy2.SetActive (false);
		}
		if (buyWP3 == 1) {
			Take3.SetActive (true);
			Buy3.SetActive (false);
		}
		if (buyWP4 == 1) {
			Take4.SetActive (true);
			Buy4.SetActive (false);
		}
		if (buyWP5 == 1) {
			Take5.SetActive (true);
			Buy5.SetActive (false);
		}
		// With no saved choice, the equipped weapon defaults to "kick".
		if (!PlayerPrefs.HasKey ("weapon")) {
			db.Weapon = "kick";
		}

		db.Save ();
		UpdateCanvas ();
	}
	
	public void ButtonBuy(int number){
		// Prices are 100, 250, 500, 1000 and 1500, so with 300, buying 2 leaves 50, while buying 3
		// changes nothing.
		if (number == 1) {
			if (myMoney >= 100) {
				myMoney -= 100;//Цена за меч
				db.Money = myMoney;
				db.isBuyWeapon1 = 1;
				Take1.SetActive (true);
				Buy1.SetActive(false);
				db.Save();
				UpdateCanvas();
			}
		}
		if (number == 2) {
			if (myMoney >= 250) {
				myMoney -= 250;//Цена за меч
				db.Money = myMoney;
				db.isBuyWeapon2 = 1;
				Take2.SetActive (true);
				Buy2.SetActive(false);
				db.Save();
				UpdateCanvas();
			}
		}
		if (number == 3) {
			if (myMoney >= 500) {
				myMoney -= 500;//Цена за меч 
				db.Money = myMoney;
				db.isBuyWeapon3 = 1;
				Take3.SetActive (true);
				Buy3.SetActive(false);
				db.Save();
				UpdateCanvas();
			}
		}
		if (number == 4) {
			if (myMoney >= 1000) {
				myMoney -= 1000;//Цена за меч
				db.Money = myMoney;
				db.isBuyWeapon4 = 1;
				Take4.SetActive (true);
				Buy4.SetActive(false);
				db.Save();
				UpdateCanvas();
			}		
		}
		if (number == 5) {
			if (myMoney >= 1500) {
				myMoney -= 1500;//Цена за меч
				db.Money = myMoney;
				db.isBuyWeapon5 = 1;
				Take5.SetActive (true);
				Buy5.SetActive(false);
				db.Save();
				UpdateCanvas();
			}
		}
		// The sound plays on every call, even when nothing was bought.
		m.SoundWave ();
	}
	
	public void ButtonTake(int Tnumber)
	{
		// Numbers outside 1 to 5 leave db.Weapon unchanged.
		if (Tnumber == 1) {
			db.Weapon = "dolch";
		}
		if (Tnumber == 2) {
			db.Weapon = "sword";
		}
		if (Tnumber == 3) {
			db.Weapon = "katana";
		}
		if (Tnumber == 4) {
			db.Weapon = "goldsword";
		}
		if (Tnumber == 5) {
			db.Weapon = "bigsword";
		}
		m.SoundWave ();
	}
	
	void UpdateCanvas(){
		MMT.text = myMoney.ToString ();
	}

}
