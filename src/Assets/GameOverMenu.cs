/*
 * Draws the game-over screen whenever the static gameOver flag is set: Restart reloads the current
 * level and Quit loads MainMenu.
 */
using UnityEngine;

public class GameOverMenu : MonoBehaviour {
	
	public GUISkin skin;
	public static bool gameOver;
	private Rect restartRect, quitRect, boxRect;
	private Vector3 firstVect3, secondVect3;
	
	// Use this for initialization
	void Start () {
		// Static, so it survives a reload; clearing it here hides the menu again after Restart.
		gameOver = false;
		boxRect = new Rect(-2, -2, 2048, 1536);
		restartRect = new Rect(285, 530, 380, 380);
		quitRect = new Rect(1195, 545, 380, 380);
		firstVect3 = new Vector3(1, 1, 1);
		// Scales the 2048x1536 layout to the screen; at 1920x1080 that is 0.9375 by 0.703125.
		secondVect3 = new Vector3(Screen.width / 2048f, Screen.height / 1536f, 1);	
	}

	void OnGUI()
	{		
		GUI.skin = skin;
		
		if(gameOver)
		{
			drawGameOverMenu();
		}
	}

	void drawGameOverMenu()
	{
		GUI.matrix = Matrix4x4.TRS(firstVect3, Quaternion.identity, secondVect3);
		GUI.Box(boxRect, "", "GameOver");

		if(GUI.Button(restartRect, "", "Restart"))
		{
			Application.LoadLevel(Application.loadedLevel);
		}

		if(GUI.Button(quitRect, "", "Quit"))
		{
			Application.LoadLevel("MainMenu");
		}
	}
}
