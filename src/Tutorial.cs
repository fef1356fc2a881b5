/*
 * Shows five tutorial pages as this object's texture, moves one page forward on each new first
 * touch, and loads MenuScene1 after the fifth.
 */
using UnityEngine;

public class Tutorial : MonoBehaviour {
	
	public Texture tutorial1;
	public Texture tutorial2;
	public Texture tutorial3;
	public Texture tutorial4;
	public Texture tutorial5;
	
	int TutorialState;
	
	// Use this for initialization
	void Start () {
		
		renderer.material.mainTexture = tutorial1;
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Only the Began phase of the first touch counts, so holding a finger moves forward one
		// page, not one per frame.
		if(Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began){
		TutorialState = TutorialState + 1;
		
		}
		
		if(TutorialState == 0){
		renderer.material.mainTexture = tutorial1;
		}
		if(TutorialState == 1){
		renderer.material.mainTexture = tutorial2;
		}
		
		if(TutorialState == 2){
		renderer.material.mainTexture = tutorial3;
		}
		if(TutorialState == 3){
		renderer.material.mainTexture = tutorial4;
		}
		
		if(TutorialState == 4){
		renderer.material.mainTexture = tutorial5;
		}
		
		if(TutorialState == 5){
		Application.LoadLevel("MenuScene1");
		}
	}
}
