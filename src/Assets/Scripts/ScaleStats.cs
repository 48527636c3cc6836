using UnityEngine;

public class ScaleStats : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Screen width is read once here, so the x position does not follow later resizes; z is
		// zero.
		transform.position = new Vector3(Screen.width,30.104f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
