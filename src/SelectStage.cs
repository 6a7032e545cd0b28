/*
 * Loads ThisLevel when clicked, after Start restores normal time for this scene.
 */
using UnityEngine;

public class SelectStage : MonoBehaviour {

	public string ThisLevel;



	void Start () {

		Time.timeScale = 1;

	}

	void OnMouseUp () {
		Application.LoadLevel (ThisLevel);

	}

}
