/*
 * Resumes play on click: hides SubMenu, shows the Pause texture again and restores normal time.
 */
using UnityEngine;

public class Play : MonoBehaviour {

	public GUITexture Pause;
	public GameObject SubMenu;

	void Start () {
	
	}
	
	void Update () {
	
	}

	void OnMouseDown () {
		SubMenu.SetActive (false);
		Pause.enabled = true;
		Time.timeScale = 1;
	}

}
