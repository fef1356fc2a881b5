/*
 * Quits the application on the frame Escape is pressed.
 */
using UnityEngine;

public class Quitbutton : MonoBehaviour {

	void Start () {
	}
	
	void Update () {
	if(Input.GetKeyDown (KeyCode.Escape)){
	Application.Quit();
	}
	}
	}
