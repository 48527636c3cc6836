/*
 * Draws an on-screen speedometer. Update turns the back wheel's rpm into a rounded speed. OnGUI
 * draws the dial, then a pointer rotated by that speed, with 0 to 150 mapped onto 0 to 180
 * degrees.
 */
using UnityEngine;

public class SpeedOMeters : MonoBehaviour {

	public float currentSpeed;
	public Texture2D speedOMeterDial;
	public Texture2D speedOMeterPointer;
	
	public WheelCollider BackWheel;
	
	private Rect speedOMeterDialRect;
	private float RPM_value;
	
	private float topSpeed = 150.0f;
	public float speedFactor;
	
	public float rotationAngle;
	// Use this for initialization
	void Start () {
		speedOMeterDialRect = new Rect(Screen.width-340,Screen.height-190,380,380);
		
	}
	
	// Update is called once per frame
	void Update () {
		
		RPM_value = BackWheel.rpm;
		
		// Example: radius 0.5 and rpm 100 give 6*0.5*100*60/1000 = 18.
		currentSpeed = 6.0f * BackWheel.radius * BackWheel.rpm * 60 / 1000;
		
		currentSpeed = Mathf.Round(currentSpeed);
	}
	
	void OnGUI(){
		
		GUI.DrawTexture(speedOMeterDialRect,speedOMeterDial);
		speedFactor = currentSpeed /topSpeed;
		if(currentSpeed >= 0)
		{
			rotationAngle = Mathf.Lerp(0.0f, 180.0f, speedFactor);
		}
		else
		{
			rotationAngle = Mathf.Lerp(0.0f, 180.0f, -speedFactor);
		}
		// The rotation stays in GUI.matrix, so it applies to the pointer drawn next.
		GUIUtility.RotateAroundPivot (rotationAngle, new Vector2 (Screen.width-150, Screen.height));
		
		GUI.DrawTexture (new Rect(Screen.width-300,Screen.height-150, 300, 300),speedOMeterPointer);
	}
}
