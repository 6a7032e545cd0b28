/*
 * Reloads ThisStage on click release, first restoring normal time, which survives scene loads.
 */
using UnityEngine;

public class Retry : MonoBehaviour {

	public string ThisStage;

	void Start () {
	
	}

	void OnMouseUp () {
		Time.timeScale = 1;
		Application.LoadLevel (ThisStage);
	}

}
