/*
 * Turns this object's needle about the z axis each frame to match VehicleScript.EngineRPM.
 */
using UnityEngine;

public class RotateSpriteNeedles : MonoBehaviour {
	
	public float currentRPM;
	public float RPMfactor;
	public float _rotate;
	public float rotationAngle;

	private float maxRPM = 150.0f;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		currentRPM = Mathf.Round (VehicleScript.EngineRPM);
		RPMfactor = currentRPM / maxRPM;
		if(currentRPM >= 0.0f)
		{
			// Example: 75 RPM gives factor 0.5 and angle -87.5; Lerp clamps, so RPM above 150
			// stays at -220.
			rotationAngle = Mathf.Lerp(45.0f, -220.0f, RPMfactor);
		}
		else
		{
			// Reverse RPM shows its magnitude.
			rotationAngle = Mathf.Lerp(45.0f, -220.0f, -RPMfactor);
		}
		transform.eulerAngles = new Vector3(0.0f,0.0f,rotationAngle);


	}
}
