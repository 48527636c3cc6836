/*
 * Draws a vehicle-choice menu laid out in 2048×1536 units and scaled to the screen. The three type
 * buttons keep exactly one preview flag true. The Start button under the shown preview writes the
 * matching flags into MainMenu and loads the InGame scene.
 */
using UnityEngine;
public class VehicleSelectionScreen : MonoBehaviour 
{
	public GUISkin skin;
	public bool displayCar;
	public bool displayScooter;
	public bool displayCycle;
	public Texture2D cycleImage;
	public Texture2D carImage;
	public Texture2D scooterImage;
	public static bool carFlag;
	public static bool bikeFlag;
	public static bool cycleFlag;
	
	Vector3 firstVect3;
	Vector3 secondVect3;
	
	void Start () 
	{
		firstVect3 = new Vector3(1,1,1);
		// Scales the fixed layout to the screen. For example, a 1024×768 screen gives factors of
		// 0.5 and 0.5.
		secondVect3 = new Vector3(Screen.width / 2048f,Screen.height / 1536f,1);
		// These static flags are only cleared here. The Start buttons set MainMenu's flags
		// instead.
		carFlag = false;
		bikeFlag = false;
		cycleFlag = false;
		displayCar = false;
		// The cycle preview is shown until another type is chosen.
		displayCycle = true;
		displayScooter = false;
	}

	void OnGUI()
	{
		 GUI.matrix = Matrix4x4.TRS(firstVect3,Quaternion.identity,secondVect3);
	
		 GUI.skin = skin;
		 GUI.Box(new Rect(0, 0, 2048, 1536), string.Empty);
		if (GUI.Button(new Rect(30,850,857, 205), string.Empty, "Cycle"))
		{
			displayCycle = true;
			displayCar = false;
			displayScooter = false;
		}
		if (GUI.Button(new Rect(30,390,857, 205), string.Empty, "Scooter"))
		{
			displayScooter = true;
			displayCycle = false;
			displayCar = false;
		}
		if (GUI.Button(new Rect(30,625,857, 205), string.Empty, "Car"))
		{
			displayCar = true;
			displayCycle = false;
			displayScooter = false;
		}
		if(displayCycle)
		{
			GUI.DrawTexture(new Rect(1163, 400, 728, 704),cycleImage);

			// The same rectangle is reused by each preview, and only the visible preview's Start
			// button is drawn.
			if (GUI.Button(new Rect(1285, 1100, 459, 234), string.Empty, "Start"))
			{
				MainMenu.carFlag = false;
				MainMenu.bikeFlag = false;
				MainMenu.cycleFlag = true;
				Application.LoadLevel("InGame");
			}
		}
		if (displayScooter)
		{
			GUI.DrawTexture(new Rect(1163, 400, 728, 704),scooterImage);
			if (GUI.Button(new Rect(1285, 1100, 459, 234), string.Empty, "Start"))
			{
				MainMenu.carFlag = false;
				MainMenu.bikeFlag = true;
				MainMenu.cycleFlag = false;
				Application.LoadLevel("InGame");
			}
		}
		if (displayCar)
		{
			GUI.DrawTexture(new Rect(1163, 400, 728, 704),carImage);
						
			if (GUI.Button(new Rect(1285, 1100, 459, 234), string.Empty, "Start"))
			{
				MainMenu.carFlag = true;
				MainMenu.bikeFlag = false;
				MainMenu.cycleFlag = false;
				Application.LoadLevel("InGame");
			}
		}
	}
}
