/*
 * Shows which stage buttons are open on the stage select screen by reading saved progress once and
 * toggling paired objects. Start copies fourteen PlayerPrefs integers into fields. Update checks
 * those fields every frame and swaps the locked object of the following level for its unlocked
 * one. The keys and values match the ones Power writes when a level is finished, so key
 * SavedLevelN holds N.
 */
using UnityEngine;

public class LockedLevels : MonoBehaviour {

	public GameObject LockedLevel2;
	public GameObject UnlockedLevel2;

	public GameObject LockedLevel3;
	public GameObject UnlockedLevel3;
	
	public GameObject LockedLevel4;
	public GameObject UnlockedLevel4;
	
	public GameObject LockedLevel5;
	public GameObject UnlockedLevel5;
	
	public GameObject LockedLevel6;
	public GameObject UnlockedLevel6;
	
	public GameObject LockedLevel7;
	public GameObject UnlockedLevel7;
	
	public GameObject LockedLevel8;
	public GameObject UnlockedLevel8;
	
	public GameObject LockedLevel9;
	public GameObject UnlockedLevel9;
	
	public GameObject LockedLevel10;
	public GameObject UnlockedLevel10;
	
	public GameObject LockedLevel11;
	public GameObject UnlockedLevel11;
	
	public GameObject LockedLevel12;
	public GameObject UnlockedLevel12;
	
	public GameObject LockedLevel13;
	public GameObject UnlockedLevel13;
	
	public GameObject LockedLevel14;
	public GameObject UnlockedLevel14;
	
	public GameObject LockedLevel15;
	public GameObject UnlockedLevel15;

	/// <summary>
	/// Cached copies of the saved progress keys: field N holds key SavedLevelN. They are read only
	/// in Start, so progress saved later in the same scene shows only after a reload.
	/// </summary>
	int LevelReached1;
	int LevelReached2;
	int LevelReached3;
	int LevelReached4;
	int LevelReached5;
	int LevelReached6;
	int LevelReached7;
	int LevelReached8;
	int LevelReached9;
	int LevelReached10;
	int LevelReached11;
	int LevelReached12;
	int LevelReached13;
	int LevelReached14;

	void Start () {

		// GetInt returns 0 for a key that was never saved, so on a fresh install every field is 0
		// and every pair stays locked.
		LevelReached1 = PlayerPrefs.GetInt ("SavedLevel1");
		LevelReached2 = PlayerPrefs.GetInt ("SavedLevel2");
		LevelReached3 = PlayerPrefs.GetInt ("SavedLevel3");
		LevelReached4 = PlayerPrefs.GetInt ("SavedLevel4");
		LevelReached5 = PlayerPrefs.GetInt ("SavedLevel5");
		LevelReached6 = PlayerPrefs.GetInt ("SavedLevel6");
		LevelReached7 = PlayerPrefs.GetInt ("SavedLevel7");
		LevelReached8 = PlayerPrefs.GetInt ("SavedLevel8");
		LevelReached9 = PlayerPrefs.GetInt ("SavedLevel9");
		LevelReached10 = PlayerPrefs.GetInt ("SavedLevel10");
		LevelReached11 = PlayerPrefs.GetInt ("SavedLevel11");
		LevelReached12 = PlayerPrefs.GetInt ("SavedLevel12");
		LevelReached13 = PlayerPrefs.GetInt ("SavedLevel13");
		LevelReached14 = PlayerPrefs.GetInt ("SavedLevel14");

	}

	void Update () {

		// Each check needs an exact match, field N equal to N; any other stored value leaves level
		// N+1 locked. Once applied, the SetActive calls repeat every frame with no further effect.
		if (LevelReached1 == 1) {
			LockedLevel2.SetActive(false);
			UnlockedLevel2.SetActive(true);
		}

		if (LevelReached2 == 2) {
			LockedLevel3.SetActive(false);
			UnlockedLevel3.SetActive(true);
		}

		// Example: finishing Level3 makes Power store 3 under SavedLevel3, so this check hides
		// LockedLevel4 and shows UnlockedLevel4.
		if (LevelReached3 == 3) {
			LockedLevel4.SetActive(false);
			UnlockedLevel4.SetActive(true);
		}

		if (LevelReached4 == 4) {
			LockedLevel5.SetActive(false);
			UnlockedLevel5.SetActive(true);
		}

		if (LevelReached5 == 5) {
			LockedLevel6.SetActive(false);
			UnlockedLevel6.SetActive(true);
		}	

		if (LevelReached6 == 6) {
			LockedLevel7.SetActive(false);
			UnlockedLevel7.SetActive(true);
		}

		if (LevelReached7 == 7) {
			LockedLevel8.SetActive(false);
			UnlockedLevel8.SetActive(true);
		}

		if (LevelReached8 == 8) {
			LockedLevel9.SetActive(false);
			UnlockedLevel9.SetActive(true);
		}

		if (LevelReached9 == 9) {
			LockedLevel10.SetActive(false);
			UnlockedLevel10.SetActive(true);
		}

		if (LevelReached10 == 10) {
			LockedLevel11.SetActive(false);
			UnlockedLevel11.SetActive(true);
		}

		if (LevelReached11 == 11) {
			LockedLevel12.SetActive(false);
			UnlockedLevel12.SetActive(true);
		}

		if (LevelReached12 == 12) {
			LockedLevel13.SetActive(false);
			UnlockedLevel13.SetActive(true);
		}

		if (LevelReached13 == 13) {
			LockedLevel14.SetActive(false);
			UnlockedLevel14.SetActive(true);
		}

		if (LevelReached14 == 14) {
			LockedLevel15.SetActive(false);
			UnlockedLevel15.SetActive(true);
		}

	}
}
