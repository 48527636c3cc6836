/*
 * Shows one collectable group at a time in a fixed chain. Start activates only Biji. Each frame,
 * when the VehicleScript count for the shown group equals 50, that group is hidden, the next one
 * is shown, and its ObjectiveWindow flag is set.
 */
using UnityEngine;

public class ToggleCollectables : MonoBehaviour {

	public GameObject Biji;
	public GameObject Kachua;
	public GameObject Misri;
	public GameObject Alija;
	public GameObject Eiji;
	public GameObject Mama;
	public GameObject Lallanji;

	// Use this for initialization
	void Start () {
		Biji.SetActive (true);
		Kachua.SetActive (false);
		Misri.SetActive (false);
		Alija.SetActive (false);
		Eiji.SetActive (false);
		Mama.SetActive (false);
		Lallanji.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
		// The test is exact and rechecked every frame, so while a count stays at 50 its block runs
		// again each frame.
		if (VehicleScript.Biji_Count == 50) {
			Biji.SetActive (false);
			Kachua.SetActive (true);
			ObjectiveWindow.isBijiCollected = true;
		}
		if (VehicleScript.Kachua_Count == 50) {
			Kachua.SetActive (false);
			Misri.SetActive (true);
			ObjectiveWindow.isKachuaCollected = true;
		}
		// Misri's step is keyed to Mausi_Count.
		if (VehicleScript.Mausi_Count == 50) {
			Misri.SetActive (false);
			Alija.SetActive (true);
			ObjectiveWindow.isMisriCollected = true;
		}
		if (VehicleScript.Alija_Count == 50) {
			Alija.SetActive (false);
			Eiji.SetActive (true);
			ObjectiveWindow.isAlizaCollected = true;
		}
		if (VehicleScript.Eiji_Count == 50) {
			Eiji.SetActive (false);
			Mama.SetActive (true);
			ObjectiveWindow.isEijiCollected = true;
		}
		if (VehicleScript.Mama_Count == 50) {
			Mama.SetActive (false);
			Lallanji.SetActive (true);
			ObjectiveWindow.isMamaCollected = true;
		}
		// Last in the chain: nothing is shown after Lallanji.
		if (VehicleScript.Lallan_Count == 50) {
			Lallanji.SetActive (false);
			ObjectiveWindow.isLalanjiCollected = true;
		}
	}
}
