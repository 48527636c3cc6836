/*
 * Draws the main menu's modal prompts for unlocking and upgrading vehicles, laid out on a
 * 1920x1080 design area and scaled to the real screen. All state lives in static flags, costs and
 * counters on MainMenu. When one of those flags, such as WannaUpgradeCarTyre, is set, each OnGUI
 * pass draws the matching prompt and checks Score against the price. On Yes it deducts the coins,
 * advances the counter and clears the flag. If the player cannot afford it, the prompt is replaced
 * by a not-enough-coins overlay that is drawn further down the same pass. While any overlay is
 * showing, MainMenu.ButtonsEnabled is forced to false on every frame.
 */
using UnityEngine;

public class OverlayScreen : MonoBehaviour {

	public GUISkin skin;

	/// <summary>
	/// Translation and scale for the GUI matrix. The scale maps the 1920x1080 design coordinates
	/// onto the actual screen size.
	/// </summary>
	private Vector3 firstVect3, secondVect3;

	/// <summary>
	/// Whether Score covers the price of the prompt being handled. Each prompt block recomputes it
	/// before reading it, so a value left over from another block never decides a purchase.
	/// </summary>
	private bool CoinsAvailable;

	public Font ScoreFont;
	/// <summary>
	/// scoreStyle prints prices in white at size 50, and loadingStyle prints the loading label in
	/// yellow at size 40. Both are built in Start from ScoreFont.
	/// </summary>
	private GUIStyle scoreStyle, loadingStyle;
	
	private bool UpdateCycleTyreCost;
	private int UpdatedCycleTyreCost;
	
	/// <summary>
	/// Public and static, so any script can set it. While it is true, a yellow LOADING label is
	/// drawn. Start clears it, so each new instance begins with no label.
	/// </summary>
	public static bool StoryModeLoading;


	/// <summary>
	/// Full-screen background images for the overlays. One DoUwannaUpgrade image serves every
	/// upgrade prompt, and one DoUwannaUnlock image serves both unlock prompts.
	/// </summary>
	public Texture2D NotEnoughCoinsUpgrade, DoUwannaUnlock, DoUwannaUpgrade, UpgradedMaxLevel, NotEnoughCoinsUnlock, ObjectivesScreen;
	
	//Rectangles
	private Rect boxRect, UpgradeCostRect, NotEnoughCoinsUpgradeRect, DoUwannaUnlockRect, DoUwannaUpgradeRect, UpgradedMaxLevelRect, 
	NotEnoughCoinsUnlockRect, ObjectivesScreenRect,
	BackRect, CloseRect, CancelRect, NoRect, YesRect, OkRect;


	void Start()
	{
		StoryModeLoading = false;
		UpdateCycleTyreCost = false;
		
		//Rectangles and vectors.
		boxRect = new Rect(0, 0, 1920, 1080);

		firstVect3 = new Vector3(1, 1, 1);
		// The scale is read only here, so a resolution change after Start keeps the old factors.
		// On a 1280x720 screen it is about (0.667, 0.667, 1), so YesRect's x of 500 lands near
		// pixel 334 once the 1-pixel translation is added.
		secondVect3 = new Vector3(Screen.width / 1920f, Screen.height / 1080f, 1);

		// Every overlay texture fills the whole design area, covering the menu beneath it.
		NotEnoughCoinsUpgradeRect = new Rect(0, 0, 1920, 1080);
		DoUwannaUnlockRect = new Rect(0, 0, 1920, 1080);
		DoUwannaUpgradeRect = new Rect(0, 0, 1920, 1080);
		UpgradedMaxLevelRect = new Rect(0, 0, 1920, 1080);
		NotEnoughCoinsUnlockRect = new Rect(0, 0, 1920, 1080);
		ObjectivesScreenRect = new Rect(0, 0, 1920, 1080);

		// Button rectangles in design units. Cancel and Ok occupy the same spot, and Yes and No
		// sit side by side at height 650.
		BackRect = new Rect(0, 930, 166, 152);
		CloseRect = new Rect(1900, 10, 143, 143);
		CancelRect = new Rect(800, 650, 344, 161);
		NoRect = new Rect(1050, 650, 344, 161);
		YesRect = new Rect(500, 650, 343, 161);
		OkRect = new Rect(800, 650, 344, 161);
		// Price label position, shared by every upgrade and unlock prompt.
		UpgradeCostRect = new Rect(915, 500, 100, 10);
		
		CoinsAvailable = true;
		
		scoreStyle = new GUIStyle();
		scoreStyle.font = ScoreFont;
		scoreStyle.fontSize = 50;
		scoreStyle.normal.textColor = Color.white;
		
		loadingStyle = new GUIStyle();
		loadingStyle.font = ScoreFont;
		loadingStyle.fontSize = 40;
		loadingStyle.normal.textColor = Color.yellow;
	}

	void OnGUI()
	{		
		// Unity draws OnGUI scripts with a lower depth above those with a higher one, so -5 keeps
		// these overlays over GUI drawn at greater depths.
		GUI.depth = -5;
		GUI.skin = skin;
		// Applies the translation and scale from Start, so every Rect below is given in 1920x1080
		// units instead of screen pixels.
		GUI.matrix = Matrix4x4.TRS(firstVect3, Quaternion.identity, secondVect3);
		DrawOverlays();
	}

	//Overlay Screens.
	void DrawOverlays()
	{
		// IMGUI paints in call order, so blocks later in this method appear above earlier ones.
		// The shortage and info overlays come last, so they sit on top of any prompt that raised
		// them in the same pass.
		if(StoryModeLoading)
			GUI.Label(new Rect(930, 1020, 100, 10), "LOADING...", loadingStyle);

		//Show Do u wanna unlock scooter
		if(MainMenu.ShowDoUwannaUnlock)
		{
			MainMenu.ButtonsEnabled = false;
			
			GUI.DrawTexture(DoUwannaUnlockRect, DoUwannaUnlock);
			
			// This prompt sets no price, and both Yes and No simply close it.
			if(GUI.Button(YesRect, "", "Yes"))
				MainMenu.ShowDoUwannaUnlock = false;
			
			if(GUI.Button(NoRect, "", "No"))
				MainMenu.ShowDoUwannaUnlock = false;
		}
		
		//Show upgrade cycle tyre screen
		if(MainMenu.WannaUpgradeCycleTyre)
		{
			// The price is the stored cost for the first upgrade and twice the stored cost
			// afterwards, because the Yes branch doubles the stored value before deducting it. For
			// example, with a cost of 100 at counter 0 the player needs 100 coins. After buying,
			// the counter is 1 and the stored cost is still 100, so this check needs 200. A score
			// exactly equal to the price passes, since the difference is 0.
			if(MainMenu.Score - MainMenu.CycleTyreUpgradeCost * (MainMenu.CycleTyreUpgradeCounter >= 1 ? 2 : 1) >= 0)
			{
				CoinsAvailable = true;
			}
			else
			{
				CoinsAvailable = false;
			}
			
			// Set again on every frame the prompt is shown.
			MainMenu.ButtonsEnabled = false;
			
			GUI.DrawTexture(DoUwannaUpgradeRect, DoUwannaUpgrade);

			// Shows the same figure the availability check used, so the price on screen matches
			// what Yes will take.
			if(MainMenu.CycleTyreUpgradeCounter >= 1)
			{
				GUI.Label(UpgradeCostRect, (MainMenu.CycleTyreUpgradeCost * 2).ToString(), scoreStyle);
			}
			else
			{
				GUI.Label(UpgradeCostRect, MainMenu.CycleTyreUpgradeCost.ToString(), scoreStyle);
			}
			
			if(GUI.Button(YesRect, "", "Yes"))
			{
				// The cost is doubled only when the upgrade is affordable, and before the
				// deduction, so the stored cost becomes the price just paid. At counter 1 a cost
				// of 100 becomes 200, the player pays 200, the counter becomes 2, and the next
				// prompt shows 400.
				if(MainMenu.CycleTyreUpgradeCounter >= 1 && CoinsAvailable)
				{
					MainMenu.CycleTyreUpgradeCost *= 2;
				}
				
				if(CoinsAvailable)
				{
					MainMenu.Score -= MainMenu.CycleTyreUpgradeCost;
					MainMenu.CycleTyreUpgradeCounter++;
				}
				
				// When coins fall short, nothing is deducted and the counter stays the same. The
				// prompt closes and the upgrade shortage overlay is raised, and that overlay is
				// drawn later in this same pass.
				if(!CoinsAvailable)
				{
					MainMenu.WannaUpgradeCycleTyre = false;
					MainMenu.ShowNotEnoughCoinsUpgrade = true;
				}
				
				// Yes closes the prompt whatever the outcome, so a purchase happens at most once
				// per prompt.
				MainMenu.WannaUpgradeCycleTyre = false;
			}
			
			// No closes the prompt without touching Score or the cost.
			if(GUI.Button(NoRect, "", "No"))
				MainMenu.WannaUpgradeCycleTyre = false;
		}

		//Show upgrade cycle gear screen
		if(MainMenu.WannaUpgradeCycleGear)
		{
			// Same price rule and purchase steps as the cycle tyre prompt, applied to the gear
			// cost and counter.
			if(MainMenu.Score - MainMenu.CycleGearUpgradeCost * (MainMenu.CycleGearUpgradeCounter >= 1 ? 2 : 1) >= 0)
			{
				CoinsAvailable = true;
			}
			else
			{
				CoinsAvailable = false;
			}
			
			MainMenu.ButtonsEnabled = false;
			
			GUI.DrawTexture(DoUwannaUpgradeRect, DoUwannaUpgrade);
			
			if(MainMenu.CycleGearUpgradeCounter >= 1)
			{
				GUI.Label(UpgradeCostRect, (MainMenu.CycleGearUpgradeCost * 2).ToString(), scoreStyle);
			}
			else
			{
				GUI.Label(UpgradeCostRect, MainMenu.CycleGearUpgradeCost.ToString(), scoreStyle);
			}
			
			if(GUI.Button(YesRect, "", "Yes"))
			{
				if(MainMenu.CycleGearUpgradeCounter >= 1 && CoinsAvailable)
				{
					MainMenu.CycleGearUpgradeCost *= 2;
				}
				
				if(CoinsAvailable)
				{
					MainMenu.Score -= MainMenu.CycleGearUpgradeCost;
					MainMenu.CycleGearUpgradeCounter++;
				}
				
				if(!CoinsAvailable)
				{
					MainMenu.WannaUpgradeCycleGear = false;
					MainMenu.ShowNotEnoughCoinsUpgrade = true;
				}
				
				MainMenu.WannaUpgradeCycleGear = false;
			}
			
			if(GUI.Button(NoRect, "", "No"))
				MainMenu.WannaUpgradeCycleGear = false;
		}

		//Show upgrade cycle energy screen
		if(MainMenu.WannaUpgradeCycleEnergy)
		{
			// Same price rule and purchase steps as the cycle tyre prompt, applied to the energy
			// cost and counter.
			if(MainMenu.Score - MainMenu.CycleEnergyUpgradeCost * (MainMenu.CycleEnergyUpgradeCounter >= 1 ? 2 : 1) >= 0)
			{
				CoinsAvailable = true;
			}
			else
			{
				CoinsAvailable = false;
			}
			
			MainMenu.ButtonsEnabled = false;
			
			GUI.DrawTexture(DoUwannaUpgradeRect, DoUwannaUpgrade);
			
			if(MainMenu.CycleEnergyUpgradeCounter >= 1)
			{
				GUI.Label(UpgradeCostRect, (MainMenu.CycleEnergyUpgradeCost * 2).ToString(), scoreStyle);
			}
			else
			{
				GUI.Label(UpgradeCostRect, MainMenu.CycleEnergyUpgradeCost.ToString(), scoreStyle);
			}
			
			if(GUI.Button(YesRect, "", "Yes"))
			{
				if(MainMenu.CycleEnergyUpgradeCounter >= 1 && CoinsAvailable)
				{
					MainMenu.CycleEnergyUpgradeCost *= 2;
				}
				
				if(CoinsAvailable)
				{
					MainMenu.Score -= MainMenu.CycleEnergyUpgradeCost;
					MainMenu.CycleEnergyUpgradeCounter++;
				}
				
				if(!CoinsAvailable)
				{
					MainMenu.WannaUpgradeCycleEnergy = false;
					MainMenu.ShowNotEnoughCoinsUpgrade = true;
				}
				
				MainMenu.WannaUpgradeCycleEnergy = false;
			}
			
			if(GUI.Button(NoRect, "", "No"))
				MainMenu.WannaUpgradeCycleEnergy = false;
		}

		//Show upgrade scooter tyre screen
		if(MainMenu.WannaUpgradeScooterTyre)
		{
			// Same doubling price rule, applied to the scooter tyre cost and counter.
			if(MainMenu.Score - MainMenu.ScooterTyreUpgradeCost * (MainMenu.ScooterTyreUpgradeCounter >= 1 ? 2 : 1) >= 0)
			{
				CoinsAvailable = true;
			}
			else
			{
				CoinsAvailable = false;
			}
			
			MainMenu.ButtonsEnabled = false;
			
			GUI.DrawTexture(DoUwannaUpgradeRect, DoUwannaUpgrade);
			
			if(MainMenu.ScooterTyreUpgradeCounter >= 1)
			{
				GUI.Label(UpgradeCostRect, (MainMenu.ScooterTyreUpgradeCost * 2).ToString(), scoreStyle);
			}
			else
			{
				GUI.Label(UpgradeCostRect, MainMenu.ScooterTyreUpgradeCost.ToString(), scoreStyle);
			}
			
			if(GUI.Button(YesRect, "", "Yes"))
			{
				if(MainMenu.ScooterTyreUpgradeCounter >= 1 && CoinsAvailable)
				{
					MainMenu.ScooterTyreUpgradeCost *= 2;
				}
				
				if(CoinsAvailable)
				{
					MainMenu.Score -= MainMenu.ScooterTyreUpgradeCost;
					MainMenu.ScooterTyreUpgradeCounter++;
				}
				
				if(!CoinsAvailable)
				{
					MainMenu.WannaUpgradeScooterTyre = false;
					MainMenu.ShowNotEnoughCoinsUpgrade = true;
				}
				
				MainMenu.WannaUpgradeScooterTyre = false;
			}
			
			if(GUI.Button(NoRect, "", "No"))
				MainMenu.WannaUpgradeScooterTyre = false;
		}
		
		//Show upgrade scooter engine screen
		if(MainMenu.WannaUpgradeScooterEngine)
		{
			// Same doubling price rule, applied to the scooter engine cost and counter.
			if(MainMenu.Score - MainMenu.ScooterEngineUpgradeCost * (MainMenu.ScooterEngineUpgradeCounter >= 1 ? 2 : 1) >= 0)
			{
				CoinsAvailable = true;
			}
			else
			{
				CoinsAvailable = false;
			}
			
			MainMenu.ButtonsEnabled = false;
			
			GUI.DrawTexture(DoUwannaUpgradeRect, DoUwannaUpgrade);
			
			if(MainMenu.ScooterEngineUpgradeCounter >= 1)
			{
				GUI.Label(UpgradeCostRect, (MainMenu.ScooterEngineUpgradeCost * 2).ToString(), scoreStyle);
			}
			else
			{
				GUI.Label(UpgradeCostRect, MainMenu.ScooterEngineUpgradeCost.ToString(), scoreStyle);
			}
			
			if(GUI.Button(YesRect, "", "Yes"))
			{
				if(MainMenu.ScooterEngineUpgradeCounter >= 1 && CoinsAvailable)
				{
					MainMenu.ScooterEngineUpgradeCost *= 2;
				}
				
				if(CoinsAvailable)
				{
					MainMenu.Score -= MainMenu.ScooterEngineUpgradeCost;
					MainMenu.ScooterEngineUpgradeCounter++;
				}
				
				if(!CoinsAvailable)
				{
					MainMenu.WannaUpgradeScooterEngine = false;
					MainMenu.ShowNotEnoughCoinsUpgrade = true;
				}
				
				MainMenu.WannaUpgradeScooterEngine = false;
			}
			
			if(GUI.Button(NoRect, "", "No"))
				MainMenu.WannaUpgradeScooterEngine = false;
		}
		
		//Show upgrade scooter chassis screen
		if(MainMenu.WannaUpgradeScooterChassis)
		{
			// Same doubling price rule, applied to the scooter chassis cost and counter.
			if(MainMenu.Score - MainMenu.ScooterChassisUpgradeCost * (MainMenu.ScooterChassisUpgradeCounter >= 1 ? 2 : 1) >= 0)
			{
				CoinsAvailable = true;
			}
			else
			{
				CoinsAvailable = false;
			}
			
			MainMenu.ButtonsEnabled = false;
			
			GUI.DrawTexture(DoUwannaUpgradeRect, DoUwannaUpgrade);
			
			if(MainMenu.ScooterChassisUpgradeCounter >= 1)
			{
				GUI.Label(UpgradeCostRect, (MainMenu.ScooterChassisUpgradeCost * 2).ToString(), scoreStyle);
			}
			else
			{
				GUI.Label(UpgradeCostRect, MainMenu.ScooterChassisUpgradeCost.ToString(), scoreStyle);
			}
			
			if(GUI.Button(YesRect, "", "Yes"))
			{
				if(MainMenu.ScooterChassisUpgradeCounter >= 1 && CoinsAvailable)
				{
					MainMenu.ScooterChassisUpgradeCost *= 2;
				}
				
				if(CoinsAvailable)
				{
					MainMenu.Score -= MainMenu.ScooterChassisUpgradeCost;
					MainMenu.ScooterChassisUpgradeCounter++;
				}
				
				if(!CoinsAvailable)
				{
					MainMenu.WannaUpgradeScooterTyre = false;
					MainMenu.ShowNotEnoughCoinsUpgrade = true;
				}
				
				MainMenu.WannaUpgradeScooterChassis = false;
			}
			
			if(GUI.Button(NoRect, "", "No"))
				MainMenu.WannaUpgradeScooterChassis = false;
		}
		
		//Show upgrade scooter suspension screen
		if(MainMenu.WannaUpgradeScooterSuspension)
		{
			// Same doubling price rule, applied to the scooter suspension cost and counter.
			if(MainMenu.Score - MainMenu.ScooterSuspensionUpgradeCost * (MainMenu.ScooterSuspensionUpgradeCounter >= 1 ? 2 : 1) >= 0)
			{
				CoinsAvailable = true;
			}
			else
			{
				CoinsAvailable = false;
			}
			
			MainMenu.ButtonsEnabled = false;
			
			GUI.DrawTexture(DoUwannaUpgradeRect, DoUwannaUpgrade);
			
			if(MainMenu.ScooterSuspensionUpgradeCounter >= 1)
			{
				GUI.Label(UpgradeCostRect, (MainMenu.ScooterSuspensionUpgradeCost * 2).ToString(), scoreStyle);
			}
			else
			{
				GUI.Label(UpgradeCostRect, MainMenu.ScooterSuspensionUpgradeCost.ToString(), scoreStyle);
			}
			
			if(GUI.Button(YesRect, "", "Yes"))
			{
				if(MainMenu.ScooterSuspensionUpgradeCounter >= 1 && CoinsAvailable)
				{
					MainMenu.ScooterSuspensionUpgradeCost *= 2;
				}
				
				if(CoinsAvailable)
				{
					MainMenu.Score -= MainMenu.ScooterSuspensionUpgradeCost;
					MainMenu.ScooterSuspensionUpgradeCounter++;
				}
				
				if(!CoinsAvailable)
				{
					MainMenu.WannaUpgradeScooterSuspension = false;
					MainMenu.ShowNotEnoughCoinsUpgrade = true;
				}
				
				MainMenu.WannaUpgradeScooterSuspension = false;
			}
			
			if(GUI.Button(NoRect, "", "No"))
				MainMenu.WannaUpgradeScooterSuspension = false;
		}

		//Show upgrade Car engine screen
		if(MainMenu.WannaUpgradeCarEngine)
		{
			// Same doubling price rule, applied to the car engine cost and counter. Each prompt
			// keeps its own cost, so buying one upgrade does not change the price of another.
			if(MainMenu.Score - MainMenu.CarEngineUpgradeCost * (MainMenu.CarEngineUpgradeCounter >= 1 ? 2 : 1) >= 0)
			{
				CoinsAvailable = true;
			}
			else
			{
				CoinsAvailable = false;
			}
			
			MainMenu.ButtonsEnabled = false;
			
			GUI.DrawTexture(DoUwannaUpgradeRect, DoUwannaUpgrade);
			
			if(MainMenu.CarEngineUpgradeCounter >= 1)
			{
				GUI.Label(UpgradeCostRect, (MainMenu.CarEngineUpgradeCost * 2).ToString(), scoreStyle);
			}
			else
			{
				GUI.Label(UpgradeCostRect, MainMenu.CarEngineUpgradeCost.ToString(), scoreStyle);
			}
			
			if(GUI.Button(YesRect, "", "Yes"))
			{
				if(MainMenu.CarEngineUpgradeCounter >= 1 && CoinsAvailable)
				{
					MainMenu.CarEngineUpgradeCost *= 2;
				}
				
				if(CoinsAvailable)
				{
					MainMenu.Score -= MainMenu.CarEngineUpgradeCost;
					MainMenu.CarEngineUpgradeCounter++;
				}
				
				if(!CoinsAvailable)
				{
					MainMenu.WannaUpgradeCarEngine = false;
					MainMenu.ShowNotEnoughCoinsUpgrade = true;
				}
				
				MainMenu.WannaUpgradeCarEngine = false;
			}
			
			if(GUI.Button(NoRect, "", "No"))
				MainMenu.WannaUpgradeCarEngine = false;
		}
		
		//Show upgrade Car tyre screen
		if(MainMenu.WannaUpgradeCarTyre)
		{
			// Same doubling price rule, applied to the car tyre cost and counter.
			if(MainMenu.Score - MainMenu.CarTyreUpgradeCost * (MainMenu.CarTyreUpgradeCounter >= 1 ? 2 : 1) >= 0)
			{
				CoinsAvailable = true;
			}
			else
			{
				CoinsAvailable = false;
			}
			
			MainMenu.ButtonsEnabled = false;
			
			GUI.DrawTexture(DoUwannaUpgradeRect, DoUwannaUpgrade);
			
			if(MainMenu.CarTyreUpgradeCounter >= 1)
			{
				GUI.Label(UpgradeCostRect, (MainMenu.CarTyreUpgradeCost * 2).ToString(), scoreStyle);
			}
			else
			{
				GUI.Label(UpgradeCostRect, MainMenu.CarTyreUpgradeCost.ToString(), scoreStyle);
			}
			
			if(GUI.Button(YesRect, "", "Yes"))
			{
				if(MainMenu.CarTyreUpgradeCounter >= 1 && CoinsAvailable)
				{
					MainMenu.CarTyreUpgradeCost *= 2;
				}
				
				if(CoinsAvailable)
				{
					MainMenu.Score -= MainMenu.CarTyreUpgradeCost;
					MainMenu.CarTyreUpgradeCounter++;
				}
				
				if(!CoinsAvailable)
				{
					MainMenu.WannaUpgradeCarTyre = false;
					MainMenu.ShowNotEnoughCoinsUpgrade = true;
				}
				
				MainMenu.WannaUpgradeCarTyre = false;
			}
			
			if(GUI.Button(NoRect, "", "No"))
				MainMenu.WannaUpgradeCarTyre = false;
		}
		
		//Show upgrade Car chassis screen
		if(MainMenu.WannaUpgradeCarChassis)
		{
			// Same doubling price rule, applied to the car chassis cost and counter.
			if(MainMenu.Score - MainMenu.CarChassisUpgradeCost * (MainMenu.CarChassisUpgradeCounter >= 1 ? 2 : 1) >= 0)
			{
				CoinsAvailable = true;
			}
			else
			{
				CoinsAvailable = false;
			}
			
			MainMenu.ButtonsEnabled = false;
			
			GUI.DrawTexture(DoUwannaUpgradeRect, DoUwannaUpgrade);
			
			if(MainMenu.CarChassisUpgradeCounter >= 1)
			{
				GUI.Label(UpgradeCostRect, (MainMenu.CarChassisUpgradeCost * 2).ToString(), scoreStyle);
			}
			else
			{
				GUI.Label(UpgradeCostRect, MainMenu.CarChassisUpgradeCost.ToString(), scoreStyle);
			}
			
			if(GUI.Button(YesRect, "", "Yes"))
			{
				if(MainMenu.CarChassisUpgradeCounter >= 1 && CoinsAvailable)
				{
					MainMenu.CarChassisUpgradeCost *= 2;
				}
				
				if(CoinsAvailable)
				{
					MainMenu.Score -= MainMenu.CarChassisUpgradeCost;
					MainMenu.CarChassisUpgradeCounter++;
				}
				
				if(!CoinsAvailable)
				{
					MainMenu.WannaUpgradeCarChassis = false;
					MainMenu.ShowNotEnoughCoinsUpgrade = true;
				}
				
				MainMenu.WannaUpgradeCarChassis = false;
			}
			
			if(GUI.Button(NoRect, "", "No"))
				MainMenu.WannaUpgradeCarChassis = false;
		}
		
		//Show upgrade Car suspension screen
		if(MainMenu.WannaUpgradeCarSuspension)
		{
			// Same doubling price rule, applied to the car suspension cost and counter.
			if(MainMenu.Score - MainMenu.CarSuspensionUpgradeCost * (MainMenu.CarSuspensionUpgradeCounter >= 1 ? 2 : 1) >= 0)
			{
				CoinsAvailable = true;
			}
			else
			{
				CoinsAvailable = false;
			}
			
			MainMenu.ButtonsEnabled = false;
			
			GUI.DrawTexture(DoUwannaUpgradeRect, DoUwannaUpgrade);
			
			if(MainMenu.CarSuspensionUpgradeCounter >= 1)
			{
				GUI.Label(UpgradeCostRect, (MainMenu.CarSuspensionUpgradeCost * 2).ToString(), scoreStyle);
			}
			else
			{
				GUI.Label(UpgradeCostRect, MainMenu.CarSuspensionUpgradeCost.ToString(), scoreStyle);
			}
			
			if(GUI.Button(YesRect, "", "Yes"))
			{
				if(MainMenu.CarSuspensionUpgradeCounter >= 1 && CoinsAvailable)
				{
					MainMenu.CarSuspensionUpgradeCost *= 2;
				}
				
				if(CoinsAvailable)
				{
					MainMenu.Score -= MainMenu.CarSuspensionUpgradeCost;
					MainMenu.CarSuspensionUpgradeCounter++;
				}
				
				if(!CoinsAvailable)
				{
					MainMenu.WannaUpgradeCarSuspension = false;
					MainMenu.ShowNotEnoughCoinsUpgrade = true;
				}
				
				MainMenu.WannaUpgradeCarSuspension = false;
			}
			
			if(GUI.Button(NoRect, "", "No"))
				MainMenu.WannaUpgradeCarSuspension = false;
		}

		//Show unlock scooter screen
		if(MainMenu.WannaUnlockScooter)
		{
			// Unlocks have a flat price with no counter and no doubling. The check, the label and
			// the deduction all use ScooterUnlockCost exactly as stored.
			if(MainMenu.Score - MainMenu.ScooterUnlockCost >= 0)
			{
				CoinsAvailable = true;
			}
			else
			{
				CoinsAvailable = false;
			}
			
			MainMenu.ButtonsEnabled = false;
			
			GUI.DrawTexture(DoUwannaUnlockRect, DoUwannaUnlock);
			GUI.Label(UpgradeCostRect, MainMenu.ScooterUnlockCost.ToString(), scoreStyle);

			if(GUI.Button(YesRect, "", "Yes"))
			{
				if(CoinsAvailable)
				{
					MainMenu.Score -= MainMenu.ScooterUnlockCost;
					// Records the unlock in MainMenu by setting the value 1 in this integer field.
					MainMenu.scooterUnlockedInt = 1;
				}

				if(!CoinsAvailable)
				{
					MainMenu.WannaUnlockScooter = false;
					// Raises the unlock shortage overlay, which is separate from the one used by
					// upgrades.
					MainMenu.ShowNotEnoughCoinsUnlock = true;
				}

				MainMenu.WannaUnlockScooter = false;
			}

			if(GUI.Button(NoRect, "", "No"))
				MainMenu.WannaUnlockScooter = false;
		}

		//Show unlock car screen
		if(MainMenu.WannaUnlockCar)
		{
			// Same flat-price unlock as the scooter, using CarUnlockCost and setting
			// carUnlockedInt to 1.
			if(MainMenu.Score - MainMenu.CarUnlockCost >= 0)
			{
				CoinsAvailable = true;
			}
			else
			{
				CoinsAvailable = false;
			}
			
			MainMenu.ButtonsEnabled = false;
			
			GUI.DrawTexture(DoUwannaUnlockRect, DoUwannaUnlock);
			GUI.Label(UpgradeCostRect, MainMenu.CarUnlockCost.ToString(), scoreStyle);
			
			if(GUI.Button(YesRect, "", "Yes"))
			{
				if(CoinsAvailable)
				{
					MainMenu.Score -= MainMenu.CarUnlockCost;
					MainMenu.carUnlockedInt = 1;
				}
				
				if(!CoinsAvailable)
				{
					MainMenu.WannaUnlockCar = false;
					MainMenu.ShowNotEnoughCoinsUnlock = true;
				}
				
				MainMenu.WannaUnlockCar = false;
			}
			
			if(GUI.Button(NoRect, "", "No"))
				MainMenu.WannaUnlockCar = false;
		}

		//Show Not Enough coins screen for unlocking items.
		if(MainMenu.ShowNotEnoughCoinsUnlock)
		{
			// Shortage overlay for unlocks. Cancel is its only button and only clears the flag,
			// leaving Score untouched.
			MainMenu.ButtonsEnabled = false;
			
			GUI.DrawTexture(NotEnoughCoinsUnlockRect, NotEnoughCoinsUnlock);
			
			if(GUI.Button(CancelRect, "", "Cancel"))
				MainMenu.ShowNotEnoughCoinsUnlock = false;
		}

		//Show Not Enough coins screen for upgrading items.
		if(MainMenu.ShowNotEnoughCoinsUpgrade)
		{
			// Shortage overlay for upgrades, raised by any upgrade prompt whose Yes was pressed
			// without enough coins.
			MainMenu.ButtonsEnabled = false;
			
			GUI.DrawTexture(NotEnoughCoinsUpgradeRect, NotEnoughCoinsUpgrade);
			
			if(GUI.Button(CancelRect, "", "Cancel"))
				MainMenu.ShowNotEnoughCoinsUpgrade = false;
		}

		//Show upgraded to max level screen.
		if(MainMenu.ShowUpgradedMaxLevel)
		{
			// This method never sets this flag; it only draws the overlay and clears it on Ok.
			MainMenu.ButtonsEnabled = false;
			
			GUI.DrawTexture(UpgradedMaxLevelRect, UpgradedMaxLevel);
			
			if(GUI.Button(OkRect, "", "Ok"))
				MainMenu.ShowUpgradedMaxLevel = false;
		}

		//Show objectives screen
		if(MainMenu.ShowObjectivesScreen)
		{
			// The objectives image is full screen, and its Back button sits at the bottom-left
			// corner of the design area.
			MainMenu.ButtonsEnabled = false;
			
			GUI.DrawTexture(ObjectivesScreenRect, ObjectivesScreen);

			if(GUI.Button(BackRect, "", "Back"))
				MainMenu.ShowObjectivesScreen = false;
		}
	}
}
