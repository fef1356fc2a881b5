/*
 * Start menu of four texture buttons down the left side: two load flight scenes, one opens a web
 * page and one quits, and Escape also quits. The Loading renderer is hidden at start and shown
 * once a scene load is requested.
 */
using UnityEngine;

public class VRStartSceneSCrikpt : MonoBehaviour {
	public GameObject Loading;
	public Texture VRview;
	public Texture View3D;
	public Texture VRDeviceBuy;
	public Texture Quit;
	// Use this for initialization
	void Start () {
		Loading.renderer.enabled=false;
	}
	
	void OnGUI(){
		// Buttons sit at 5% of the width, a quarter wide and a sixth high, with tops at 20, 40, 60
		// and 80% of the height; 1000x500 gives (50,100), 250x83.
		if(GUI.Button (new Rect((Screen.width / 10)*0.5f,(Screen.height /10)*2,(Screen.width/4),(Screen.height/6)),View3D)){
			Application.LoadLevel ("FlyScene3d"); // 3D-air plane
			Loading.renderer.enabled=true;
		}
		if (GUI.Button (new Rect((Screen.width / 10)*0.5f,(Screen.height /10)*4,(Screen.width/4),(Screen.height/6)),VRview)){
			Application.LoadLevel ("FlySceneVR");
			Loading.renderer.enabled=true;
		}
		if (GUI.Button (new Rect((Screen.width / 10)*0.5f,(Screen.height /10)*6,(Screen.width/4),(Screen.height/6)),VRDeviceBuy)) {
			Application.OpenURL ("http://www.stooksy.com/VR-Spektiv/Stooksy--VR-Spektiv--schwarz-.html?refID=REFERRAL_ID");
		}
		if (GUI.Button (new Rect((Screen.width / 10)*0.5f,(Screen.height /10)*8,(Screen.width/4),(Screen.height/6)),Quit)) {
			Application.Quit();
				}
	}
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.Quit();
		}
	}
}
