using UnityEngine;

/// <summary>
/// Saved coins, bought weapons (1 means owned) and the chosen weapon; each member reads and writes
/// its PlayerPrefs key, and Save writes them to disk.
/// </summary>
public class DataBase : MonoBehaviour {

	public int Money { get => PlayerPrefs.GetInt ("money"); set => PlayerPrefs.SetInt ("money", value); }
	public int isBuyWeapon1 { get => PlayerPrefs.GetInt ("weapon1"); set => PlayerPrefs.SetInt ("weapon1", value); }
	public int isBuyWeapon2 { get => PlayerPrefs.GetInt ("weapon2"); set => PlayerPrefs.SetInt ("weapon2", value); }
	public int isBuyWeapon3 { get => PlayerPrefs.GetInt ("weapon3"); set => PlayerPrefs.SetInt ("weapon3", value); }
	public int isBuyWeapon4 { get => PlayerPrefs.GetInt ("weapon4"); set => PlayerPrefs.SetInt ("weapon4", value); }
	public int isBuyWeapon5 { get => PlayerPrefs.GetInt ("weapon5"); set => PlayerPrefs.SetInt ("weapon5", value); }
	public string Weapon { get => PlayerPrefs.GetString ("weapon"); set => PlayerPrefs.SetString ("weapon", value); }

	public void Save () {
		PlayerPrefs.Save ();
	}
}
