/*
 * Runs a level's countdown and its exit triggers. Update shows the remaining whole seconds and
 * turns the text red in the last ten. At zero it opens SubMenu, hides PauseButton and freezes
 * time. Touching the object named Cylinder saves progress for ThisLevel and loads NextLevel, while
 * touching Zemin restarts ThisLevel.
 */
using UnityEngine;

public class Power : MonoBehaviour {
	private bool  time_is_finish;
	public float counter = 20.0f;

	public GUIText Timer;

	public GameObject SubMenu;
	public GameObject PauseButton;

	public string NextLevel;
	public string ThisLevel;

	void Start () {
		// Time.timeScale carries over between scenes, so a level loaded from a frozen state starts
		// running again here.
		Time.timeScale = 1;
	}
	
	void Update () {

		// The value is shown before the decrement, and the cast truncates, so 9.7 seconds left
		// displays as 9.
		Timer.text=""+(int)counter;
		counter-=Time.deltaTime;
				if(counter<=10)
				{
					Timer.color=Color.red;
				}
		if(counter==0 || counter<=0)
		{
			time_is_finish=true;
		}
		if(time_is_finish)
		{
			SubMenu.SetActive(true);
			PauseButton.SetActive(false);
			// With timeScale at 0, Time.deltaTime is 0, so the counter stops and this block
			// repeats each frame without changing anything.
			Time.timeScale=0;
		}
		if (Input.GetKeyDown(KeyCode.Escape)) {
			Application.LoadLevel("Menu");
		}

	}

	void OnTriggerEnter (Collider other) {
		// Only the names Level1 to Level14 store progress; any other ThisLevel still loads
		// NextLevel without saving.
		if (other.gameObject.name == "Cylinder") {

			if (ThisLevel == "Level1") {
				PlayerPrefs.SetInt("SavedLevel1" , 1);
			} else if (ThisLevel == "Level2") {
				PlayerPrefs.SetInt("SavedLevel2" , 2);
			} else if (ThisLevel == "Level3") {
				PlayerPrefs.SetInt("SavedLevel3" , 3);
			} else if (ThisLevel == "Level4") {
				PlayerPrefs.SetInt("SavedLevel4" , 4);
			} else if (ThisLevel == "Level5") {
				PlayerPrefs.SetInt("SavedLevel5" , 5);
			} else if (ThisLevel == "Level6") {
				PlayerPrefs.SetInt("SavedLevel6" , 6);
			} else if (ThisLevel == "Level7") {
				PlayerPrefs.SetInt("SavedLevel7" , 7);
			} else if (ThisLevel == "Level8") {
				PlayerPrefs.SetInt("SavedLevel8" , 8);
			} else if (ThisLevel == "Level9") {
				PlayerPrefs.SetInt("SavedLevel9" , 9);
			} else if (ThisLevel == "Level10") {
				PlayerPrefs.SetInt("SavedLevel10" , 10);
			} else if (ThisLevel == "Level11") {
				PlayerPrefs.SetInt("SavedLevel11" , 11);
			} else if (ThisLevel == "Level12") {
				PlayerPrefs.SetInt("SavedLevel12" , 12);
			} else if (ThisLevel == "Level13") {
				PlayerPrefs.SetInt("SavedLevel13" , 13);
			} else if (ThisLevel == "Level14") {
				PlayerPrefs.SetInt("SavedLevel14" , 14);
			}

			Application.LoadLevel(NextLevel);
		}
		
		if (other.gameObject.name == "Zemin") {
			Application.LoadLevel(ThisLevel);
		}

	}
}
