/*
 * Pauses gameplay while VehicleScript.PauseButtonClicked is set, stopping time and audio, and
 * draws Resume, Restart and Quit buttons scaled from a 2048x1536 layout. Update applies the flag
 * every frame, so Resume only needs to clear it.
 */
using UnityEngine;

public class PauseMenu : MonoBehaviour {
	
	public GUISkin skin;
	private bool pauseEnabled;
	private Rect resumeRect, restartRect, quitRect, boxRect;
	private Vector3 firstVect3, secondVect3;
	
	// Use this for initialization
	void Start () {
		pauseEnabled = false;
		boxRect = new Rect(-2, -2, 2048, 1536);
		resumeRect = new Rect(750, 590, 380, 380);
		restartRect = new Rect(285, 530, 380, 380);
		quitRect = new Rect(1195, 545, 380, 380);
		firstVect3 = new Vector3(1, 1, 1);
		secondVect3 = new Vector3(Screen.width / 2048f, Screen.height / 1536f, 1);	
		
	}
	
	void Update () 
	{
		if(VehicleScript.PauseButtonClicked)
		{
			pauseEnabled = false;
			Time.timeScale = 0;
			AudioListener.pause = true;
		}
		else if(!VehicleScript.PauseButtonClicked)
		{
			pauseEnabled = true;
			Time.timeScale = 1;
			AudioListener.pause = false;
		}
	}

	void OnGUI()
	{		
		GUI.skin = skin;
		
		if(VehicleScript.PauseButtonClicked)
		{
			drawPauseMenu();
		}
	}

	void drawPauseMenu()
	{
		GUI.matrix = Matrix4x4.TRS(firstVect3, Quaternion.identity, secondVect3);
		GUI.Box(boxRect, "");
		
		if(GUI.Button(resumeRect, "", "Resume"))
		{
			pauseEnabled = false;
			VehicleScript.PauseButtonClicked = false;
		}

		if(GUI.Button(restartRect, "", "Restart"))
		{
			Application.LoadLevel(Application.loadedLevel);
		}

		// While the menu is drawn, the else holds timeScale at 0 on every pass in which Quit is
		// not pressed.
		if(GUI.Button(quitRect, "", "Quit"))
		{
			Application.LoadLevel("MainMenu");
			MainMenu.MusicButtonClicked = true;
		}
		else
		{
			Time.timeScale = 0;
		}
	}
}
