/*
 * Draws the about window's texture while MainMenu.ShowAboutScreen is set, on a 1920x1080 layout
 * scaled to the screen. Update rebuilds its rect from the static topSize, which Start resets to
 * 198.
 */
using UnityEngine;

public class AboutWindow : MonoBehaviour{
	
	public Texture2D WindowTexture;
	Rect windowRect;
	
	public static int topSize;
	
	Vector3 firstVect3, secondVect3;
	
	void Start () {
		firstVect3 = new Vector3(1F, 1f, 1F);
		secondVect3 = new Vector3(Screen.width / 1920f, Screen.height / 1080f, 1f);
		topSize = 198;
	}
	
	// Update is called once per frame
	void Update () {
		windowRect = new Rect(180f, topSize, 1360, 1730);
	}
	
	void OnGUI (){ 
		GUI.depth = -6;
		GUI.matrix = Matrix4x4.TRS(firstVect3, Quaternion.identity, secondVect3);
		if(MainMenu.ShowAboutScreen){
			GUI.DrawTexture(windowRect, WindowTexture);
		}
	}
}
