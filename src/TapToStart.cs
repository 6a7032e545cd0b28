/*
 * Holds time frozen each frame while enabled; a tap sets normal time, hides _TapToStart and shows
 * PauseButton.
 */
using UnityEngine;

public class TapToStart : MonoBehaviour 
{
	public GameObject _TapToStart;
	public GameObject PauseButton;
	void Start(){

		PauseButton.SetActive(false);
	}

	void Update () 
    {
     Time.timeScale=0;
     }
     void OnMouseDown () {
				Time.timeScale=1;
				_TapToStart.SetActive(false);
		PauseButton.SetActive(true);				
			  }
  
	}
