/*
 * Runs a menu screen: four buttons load the tutorial or one of two main scenes, or quit, and two
 * arrows step a colour index through 1 to 10. Each frame, Update writes that index to PlayerPrefs
 * under CatColorChoose, saves it, reads it back and puts the matching texture on MeTheCatMesh.
 * Because PlayerPrefs persists, the chosen index is still stored after another scene is loaded.
 */
using UnityEngine;

public class StartSceneSkript : MonoBehaviour {
	
	public Texture HowToPlay;
	public Texture StartLowResolution;
	public Texture StartHighResolution;
	public Texture Quit;
	
	public Texture LeftArrow;
	public Texture RightArrow;
	
	public Texture CatBlack;
	public Texture CatWhite;
	public Texture CatGrey;
	public Texture CatDarkGrey;
	public Texture CatBlackWhite;
	public Texture CatDarkWhite;
	public Texture CatColored;
	public Texture CatColoredGrey;
	public Texture CatOrange;
	public Texture CatMiddleGrey;
	
	public GameObject MeTheCatMesh;
	public GameObject Loading;
	
	/// <summary>
	/// Colour index, kept within 1 to 10 by the arrows; 9 shows orange.
	/// </summary>
	int ColorChooseVar = 9;
	/// <summary>
	/// The index as read back from PlayerPrefs in Update, used to pick the texture.
	/// </summary>
	int ColorOfCat = 9;
	
	// Use this for initialization
	void Start () {
		// Stores the starting index before any arrow is pressed.
		PlayerPrefs.SetInt("CatColorChoose", ColorChooseVar);
		Loading.renderer.enabled = false;
	}
	
	void OnGUI() {
		
		// Screen.width / 10 is integer division done before the float factor; at 1024 by 768, this
		// button sits at x 51, y 152 and is 256 by 128, and each later button is 152 lower.
		if (GUI.Button(new Rect(Screen.width / 10 * 0.5f, Screen.height / 10 * 2 , Screen.width /4, Screen.height / 6), HowToPlay)){
			Application.LoadLevel("Tutorial");
		}
		
		if (GUI.Button(new Rect(Screen.width / 10 * 0.5f, Screen.height / 10 * 4 , Screen.width /4, Screen.height / 6), StartLowResolution)){
			Application.LoadLevel("MainLowRes");
			// Only the two start buttons show Loading; the tutorial and quit buttons leave it
			// hidden.
			Loading.renderer.enabled = true;
		}
		
		if (GUI.Button(new Rect(Screen.width / 10 * 0.5f, Screen.height / 10 * 6 , Screen.width /4, Screen.height / 6), StartHighResolution)){
			Application.LoadLevel("MainHighRes");
			Loading.renderer.enabled = true;
		}
		
		if (GUI.Button(new Rect(Screen.width / 10 * 0.5f, Screen.height / 10 * 8 , Screen.width /4, Screen.height / 6), Quit)){
			Application.Quit();
		}
		
		//ColorChooser
		if (GUI.Button(new Rect(Screen.width / 10 * 5 , Screen.height / 10 * 2 , Screen.width /10, Screen.height / 7), LeftArrow)){
			ColorChooseVar = ColorChooseVar - 1;
			// Wraps 1 down to 10.
			if (ColorChooseVar == 0){
				ColorChooseVar = 10;
			}
			
		}
		// At 1024 wide, the right arrow starts at x 785.4 and the left arrow at 510, and each is
		// 102 wide.
		if (GUI.Button(new Rect(Screen.width / 10 * 7.7f, Screen.height / 10 * 2  , Screen.width /10, Screen.height / 7), RightArrow)){
			ColorChooseVar = ColorChooseVar + 1;
			// Wraps 10 up to 1.
			if (ColorChooseVar == 11){
				ColorChooseVar = 1;
			}
		}
		
		
	}
    // Update is called once per frame
    void Update () {
		// Save runs every frame, writing the index out even when it has not changed.
		PlayerPrefs.SetInt("CatColorChoose", ColorChooseVar);
		PlayerPrefs.Save();
		ColorOfCat = PlayerPrefs.GetInt("CatColorChoose");
		
		
		// Each index from 1 to 10 selects one of the ten Cat textures in the order they are
		// declared; any other value leaves the texture as it was.
		if(ColorOfCat == 1){
			MeTheCatMesh.renderer.material.mainTexture = CatBlack;
		}
		
		if(ColorOfCat == 2){
			MeTheCatMesh.renderer.material.mainTexture = CatWhite;
		}
		
		if(ColorOfCat == 3){
			MeTheCatMesh.renderer.material.mainTexture = CatGrey;
		}
		
		if(ColorOfCat == 4){
			MeTheCatMesh.renderer.material.mainTexture = CatDarkGrey;
		}
		
		if(ColorOfCat == 5){
			MeTheCatMesh.renderer.material.mainTexture = CatBlackWhite;
		}
		
		if(ColorOfCat == 6){
			MeTheCatMesh.renderer.material.mainTexture = CatDarkWhite;
		}
		
		if(ColorOfCat == 7){
			MeTheCatMesh.renderer.material.mainTexture = CatColored;
		}
		
		if(ColorOfCat == 8){
			MeTheCatMesh.renderer.material.mainTexture = CatColoredGrey;
		}
		
		if(ColorOfCat == 9){
			MeTheCatMesh.renderer.material.mainTexture = CatOrange;
		}
		
		if(ColorOfCat == 10){
			MeTheCatMesh.renderer.material.mainTexture = CatMiddleGrey;
		}
		
		
			
    }
}
