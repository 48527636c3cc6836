using UnityEngine;

public class NeedleRotate : MonoBehaviour {

	public float rotateAngle; // Angle by which the needle is to be rotated.
	public Transform needleMesh; // To retrieve the needle mesh.
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Negated so that a rising RPM_value turns the needle clockwise, one degree per unit.
		rotateAngle = -VehicleScript.RPM_value;
		needleMesh.localRotation = Quaternion.Euler(0,0,rotateAngle);
	}
}
