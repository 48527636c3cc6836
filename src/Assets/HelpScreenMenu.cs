/*
 * Draws the help texture over the whole screen while VehicleScript.ShowHelpScreen is set; Ok
 * clears that flag, so the next OnGUI draws nothing.
 */
using UnityEngine;

public class HelpScreenMenu : MonoBehaviour {
	
	public GUISkin skin;
	public Texture2D HelpScreenTexture;
	private Rect helpRect, okRect;
	private Vector3 firstVect3, secondVect3;
	
	// Use this for initialization
	void Start () {
		helpRect = new Rect(-2, -2, 2048, 1536);
		// Centred on the 2048 width, since 834 + 380/2 = 1024; at 1920x1080 its middle falls at
		// (960, 896).
		okRect = new Rect(834, 1150, 380, 250);
		firstVect3 = new Vector3(1, 1, 1);
		secondVect3 = new Vector3(Screen.width / 2048f, Screen.height / 1536f, 1);	
	}

	void OnGUI()
	{		
		GUI.skin = skin;
		
		if(VehicleScript.ShowHelpScreen)
		{
			drawHelpScreen();
		}
	}

	void drawHelpScreen()
	{
		GUI.matrix = Matrix4x4.TRS(firstVect3, Quaternion.identity, secondVect3);
		GUI.DrawTexture(helpRect, HelpScreenTexture);

		if(GUI.Button(okRect, "", "Ok"))
		{
			VehicleScript.ShowHelpScreen = false;
		}
	}
}
