/*
 * Switches scene groups on and off to match the menu choices in MainMenu. Start hides every
 * vehicle and level group, then shows the energy meter and pickups for the cycle, or the fuel ones
 * for the scooter or car. Each frame after that, VehicleSelection activates the level group and
 * vehicle that the flags call for.
 */
using UnityEngine;

public class VehicleSelectionScript : MonoBehaviour 
{
	public GameObject MukundiScooter;
	public GameObject MukundiCar;
	public GameObject MukundiCycle;
	public GameObject FuelMeter;
	public GameObject EnergyMeter;
	public GameObject FuelCollectables;
	public GameObject EnergyCollectables;
	public GameObject StoryModeLevels;
	public GameObject MissionModeLevels;
	public GameObject CarCamera;
	public GameObject ScooterCamera;
	public GameObject CycleCamera;

	void Start () 
	{
		MukundiCar.SetActive(false);
		MukundiScooter.SetActive(false);
		MukundiCycle.SetActive(false);
		StoryModeLevels.SetActive(false);
		MissionModeLevels.SetActive(false);
		// If no vehicle flag is set, the meters and collectables keep the states they had in the
		// scene.
		if (MainMenu.cycleFlag)
		{
			FuelMeter.SetActive(false);
			FuelCollectables.SetActive(false);
			EnergyMeter.SetActive(true);
			EnergyCollectables.SetActive(true);
			
		}
		if(MainMenu.bikeFlag || MainMenu.carFlag)
		{
			FuelMeter.SetActive(true);
			FuelCollectables.SetActive(true);
			EnergyMeter.SetActive(false);
			EnergyCollectables.SetActive(false);
		}
	}
	/// <summary>
	/// Story mode turns the cycle on first. The later vehicle branch then overrides it when
	/// bikeFlag or carFlag is set.
	/// </summary>
	void VehicleSelection()
	{
		if(MainMenu.storyFlag)
		{
			StoryModeLevels.SetActive(true);
			MissionModeLevels.SetActive(false);
			MukundiCycle.SetActive(true);
			MukundiScooter.SetActive(false);
			MukundiCar.SetActive(false);
		}
		else if(MainMenu.MissionFlag)
		{
			MissionModeLevels.SetActive(true);
			StoryModeLevels.SetActive(false);

		}
		if(MainMenu.bikeFlag)
		{
			MukundiScooter.SetActive(true);
			MukundiCar.SetActive(false);
			MukundiCycle.SetActive(false);
		}
		else if(MainMenu.carFlag)
		{
			MukundiCar.SetActive(true);
			MukundiScooter.SetActive(false);
			MukundiCycle.SetActive(false);
		}
		else if (MainMenu.cycleFlag)
		{
			MukundiCycle.SetActive(true);
			MukundiScooter.SetActive(false);
			MukundiCar.SetActive(false);
		}
	}
	/// <summary>
	/// Reapplied every frame, so a later change to a MainMenu flag takes effect on the next frame.
	/// </summary>
	void Update()
	{
		VehicleSelection();
	}
}
