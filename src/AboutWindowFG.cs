/*
 * Draws the full-screen about foreground while MainMenu.ShowAboutScreen is set, at GUI depth -7,
 * which puts it in front of AboutWindow's -6, on a 1920x1080 layout scaled to the screen.
 */
using UnityEngine;

public class AboutWindowFG : MonoBehaviour{
	
	public Texture2D AboutScreenFG;
	Rect AboutWindowFG_Rect;
	Vector3 firstVect3, secondVect3;
	
	void Start () {
		firstVect3 = new Vector3(1F, 1f, 1F);
		secondVect3 = new Vector3(Screen.width / 1920f, Screen.height / 1080f, 1f);
		AboutWindowFG_Rect = new Rect(-2, -2, 1920, 1080);
	}
	
	void OnGUI (){ 
		GUI.depth = -7;
		GUI.matrix = Matrix4x4.TRS(firstVect3, Quaternion.identity, secondVect3);
		if(MainMenu.ShowAboutScreen){
			GUI.DrawTexture(AboutWindowFG_Rect, AboutScreenFG);
		}
	}
}
