/*
 * Switches level sections on and off as this object drives through named triggers, in story or
 * mission mode. Start picks the set to begin with. OnTriggerEnter, on the trigger named for
 * section N, activates section N+1 and deactivates section N-1, so two sections stay live. The
 * last trigger of each set hides the section before it and leaves its own on.
 */
using UnityEngine;

public class ToggleLevel : MonoBehaviour {

	private GameObject playerObject;
	public GameObject level_1;
	public GameObject level_2;
	public GameObject level_3;
	public GameObject level_4;
	public GameObject level_5;
	public GameObject level_6;
	public GameObject MissionModeLevel_01;
	public GameObject MissionModeLevel_02;
	public GameObject MissionModeLevel_03;
	public GameObject MissionModeLevel_04;
	public GameObject MissionModeLevel_05;
	public GameObject MissionModeLevel_06;
	public GameObject MissionModeLevel_07;
	public GameObject MissionModeLevel_08;
	public GameObject MissionModeLevel_09;
	public GameObject MissionModeLevel_10;

	// Use this for initialization
	void Start () {
		playerObject = GameObject.FindGameObjectWithTag("Player");

		// Story mode enables only level_1, otherwise only MissionModeLevel_01; the other set keeps
		// whatever state the scene gives it.
		if (MainMenu.storyFlag == true) 
		{
			level_1.SetActive (true);
			level_2.SetActive (false);
			level_3.SetActive (false);
			level_4.SetActive (false);
			level_5.SetActive (false);
			level_6.SetActive (false);
		}
		else
		{
			MissionModeLevel_01.SetActive(true);
			MissionModeLevel_02.SetActive(false);
			MissionModeLevel_03.SetActive(false);
			MissionModeLevel_04.SetActive(false);
			MissionModeLevel_05.SetActive(false);
			MissionModeLevel_06.SetActive(false);
			MissionModeLevel_07.SetActive(false);
			MissionModeLevel_08.SetActive(false);
			MissionModeLevel_09.SetActive(false);
			MissionModeLevel_10.SetActive(false);


		}
	}
	
	void OnTriggerEnter(Collider other) {
		if (MainMenu.storyFlag == true) 
		{
			// Example: entering Level_3_Trigger with level_2 and level_3 active leaves level_3 and
			// level_4.
			if (other.gameObject.name == "Level_1_Trigger") {
				level_2.SetActive (true);
			} else if (other.gameObject.name == "Level_2_Trigger") {
				level_1.SetActive (false);
				level_3.SetActive (true);
			} else if (other.gameObject.name == "Level_3_Trigger") {
				level_2.SetActive (false);
				level_4.SetActive (true);
			} else if (other.gameObject.name == "Level_4_Trigger") {
				level_3.SetActive (false);
				level_5.SetActive (true);
			} else if (other.gameObject.name == "Level_5_Trigger") {
				level_4.SetActive (false);
				level_6.SetActive (true);
			} else if (other.gameObject.name == "Level_6_Trigger") {
				level_5.SetActive (false);
				level_6.SetActive (true);
			}
		}
		// This is checked apart from storyFlag, so with both flags set both chains test the same
		// collider, though their trigger names differ.
		if (MainMenu.MissionFlag == true) 
		{
				// Only the collider's name is matched, so each trigger object must carry exactly
				// this name.
				if (other.gameObject.name == "MissionModeLevel_01_Trigger") {
					MissionModeLevel_02.SetActive (true);
				} else if (other.gameObject.name == "MissionModeLevel_02_Trigger") {
					MissionModeLevel_01.SetActive (false);
					MissionModeLevel_03.SetActive (true);
				} else if (other.gameObject.name == "MissionModeLevel_03_Trigger") {
					MissionModeLevel_02.SetActive (false);
					MissionModeLevel_04.SetActive (true);
				} else if (other.gameObject.name == "MissionModeLevel_04_Trigger") {
					MissionModeLevel_03.SetActive (false);
					MissionModeLevel_05.SetActive (true);
				} else if (other.gameObject.name == "MissionModeLevel_05_Trigger") {
					MissionModeLevel_04.SetActive (false);
					MissionModeLevel_06.SetActive (true);
				} else if (other.gameObject.name == "MissionModeLevel_06_Trigger") {
					MissionModeLevel_05.SetActive (false);
					MissionModeLevel_07.SetActive (true);
				} else if (other.gameObject.name == "MissionModeLevel_07_Trigger") {
					MissionModeLevel_06.SetActive (false);
					MissionModeLevel_08.SetActive (true);
				} else if (other.gameObject.name == "MissionModeLevel_08_Trigger") {
					MissionModeLevel_07.SetActive (false);
					MissionModeLevel_09.SetActive (true);
				} else if (other.gameObject.name == "MissionModeLevel_09_Trigger") {
					MissionModeLevel_08.SetActive (false);
					MissionModeLevel_10.SetActive (true);
				} else if (other.gameObject.name == "MissionModeLevel_10_Trigger") {
					MissionModeLevel_09.SetActive (false);
					MissionModeLevel_10.SetActive (true);
				}
		}
	}
}
