/*
 * Opens the StagesScreen scene when the mouse is released over this object.
 */
using UnityEngine;

public class Stages : MonoBehaviour {



	void OnMouseUp () {
		Application.LoadLevel ("StagesScreen");

	}

}
