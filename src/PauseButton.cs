/*
 * A click toggles the pause submenu: the first branch opens SubMenu, hides the Pause texture and
 * freezes time, and the other branch resumes time and closes the submenu.
 */
using UnityEngine;

public class PauseButton : MonoBehaviour {



	public GameObject SubMenu;
	public GUITexture Pause;
	
	public bool PauseIsActive;
	
	void Start () {
		SubMenu.SetActive(false);
		PauseIsActive = false;
	}
	
	void OnMouseDown () {
		if (PauseIsActive == false) {
			SubMenu.SetActive(true);
			PauseIsActive = false;
			Pause.enabled = false;
			Time.timeScale = 0;
		} else {
			Time.timeScale = 1;
			SubMenu.SetActive(false);
			PauseIsActive = true;
		}
	}
	
}
