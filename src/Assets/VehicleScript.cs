/*
 * Runs one player vehicle during play. Start picks the vehicle type from whichever object field is
 * assigned, then applies the matching upgrade levels from MainMenu and lays out screen rectangles.
 * OnGUI draws the HUD and, on each GUI event, clears four input flags and sets them again from
 * on-screen repeat buttons or the Horizontal and Vertical axes. FixedUpdate reads those flags to
 * drive the back wheel and apply air-rotation impulses, shifts gears, and tracks distance and air
 * time, adding points to the static Score. Trigger contacts add coins and collectable counts,
 * reset the tank and end levels.
 */
using UnityEngine;
public class VehicleScript : MonoBehaviour
{
	//variables
	public static bool VehicleTankReset;
	public float gravityValue;
	public int _relativeTorque;
	public float _distToGroundDiff;
	string airTimeText;

	/// <summary>
	/// Start overwrites this from MainMenu.Score. Coins and air time add to it, and a fuel or
	/// energy pickup takes 500 from it.
	/// </summary>
	public static int Score = 500;
	/// <summary>
	/// Remembers the air-time value passed on the previous call, so addScore only adds when that
	/// value changes.
	/// </summary>
	int lastAirtimeScore;

	public float distanceToGround;

	public static bool GameOver;
	public static bool PauseButtonClicked;
	public static bool InduPauseButtonClicked;
	public static bool StoryOver;
	public static bool PlayWinSound;

	public static float vehicleVelocity;

	public GameObject CycleObject;
	public GameObject ScooterObject;
	public GameObject CarObject;

	bool cycleSelected;
	bool scooterSelected;
	bool carSelected;

	public static bool ShowHelpScreen;
	public static int ShowHelpScreenCounter;

	public static int Alija_Count;
	public static int Biji_Count;
	public static int Eiji_Count;
	public static int Kachua_Count;
	public static int Lallan_Count;
	public static int Mama_Count;
	public static int Mausi_Count;

	//vehicle
	public Rigidbody VehicleRigidBody;
	public static bool onGround;
	/// <summary>
	/// Points for the current flight. It is 0 on the ground and grows in steps while airborne, as
	/// FixedUpdate works out.
	/// </summary>
	public int airTime;
	public int addAirtime;

	public WheelCollider FrontWheel;
	public WheelCollider BackWheel;
	bool fellDown = false;

	//distance
	private float DistanceTravelled = 0;                            // To store the distance the player has traveled.
	private Vector3 lastPosition;                                   // Stores the position of the player from the previous frame.

	//shift
	public int CurrentGear;
	bool accelerateCheck = false;
	bool reverseCheck = false;
	bool AirCWcheck = false;
	bool AirACWcheck = false;

	//UI
	public GUISkin skin;

	public float COMvalue;

	public static float EngineRPM;

	public Texture2D Milestone;
	public Texture2D CoinScore;
	/// <summary>
	/// Indexed by CurrentGear and used as a divisor for torque, so entries must be nonzero.
	/// ShiftGears expects larger ratios at lower indices, as VehicleUpgrades sets them (for example
	/// 5 then 2.5).
	/// </summary>
	public float[] GearRatio = new float[4];
	public float EngineTorque = 100.0F;
	public float MaxEngineRPM = 500.0F;
	public float MinEngineRPM = 50.0F;
	/// <summary>
	/// Rigidbody drag is speed divided by this value, so a smaller value gives more drag.
	/// </summary>
	public float DragValue = 500.0F;
	public float timeLapsed;

	int AppropriateGear;

	//camera
	GameObject carTransform;

	bool carUpsideDown = false;

	/// <summary>
	/// Air-time clock. It advances at twice the physics rate while airborne and resets on landing.
	/// </summary>
	public float timer;
	int waitingTime;

	//Distance
	float Dist;
	public int FinalDist;

	public float rotationWeightFactor;
	public static float RPM_value;
	//vehicle upgrades variables
	public float _radius;
	Rect pauseRect;
	Rect coinRect;
	Rect accelerateRect;
	Rect brakeRect;
	Rect AirCW_Rect;
	Rect AirACW_Rect;
	Rect scoreRect;
	Rect distRect;
	Rect airTimeRect;
	Rect MilestoneRect;
	Rect CoinScoreRect;

	public float Boost_Value;
	public Font ScoreFont;

	private GUIStyle scoreStyle;

	void Start()
	{
		if (CycleObject)
		{
			cycleSelected = true;
		}
		if (ScooterObject)
		{
			scooterSelected = true;
		}
		if (CarObject)
		{
			carSelected = true;
		}

		SoundScript.BG_Music_Play = true;
		VehicleTankReset = false;

		VehicleRigidBody.isKinematic = false;

		onGround = false;
		airTime = 0;

		_radius = BackWheel.radius;

		scoreStyle = new GUIStyle();
		scoreStyle.font = ScoreFont;

		// The rectangles are computed from the screen size once here, so a later resolution change
		// does not move them.
		pauseRect = new Rect(Screen.width / 1.1f, Screen.height / 20, Screen.width / 14, Screen.height / 10);

		scoreRect = new Rect((Screen.width / 18f), (Screen.height / 4.65f), Screen.width / 4, Screen.height / 4);
		distRect = new Rect((Screen.width / 18f), (Screen.height / 7.5f), Screen.width / 4, Screen.height / 4);
		airTimeRect = new Rect((Screen.width / 4), (Screen.height / 6), Screen.width / 4, Screen.height / 4);

		scoreStyle.fontSize = 20;
		scoreStyle.normal.textColor = Color.white;

		GameOver = false;
		PauseButtonClicked = false;
		InduPauseButtonClicked = false;
		StoryOver = false;
		PlayWinSound = false;

		carTransform = GameObject.FindGameObjectWithTag("Player");

		accelerateCheck = false;
		reverseCheck = false;
		AirCWcheck = false;
		AirACWcheck = false;

		fellDown = false;
		lastPosition = transform.position;

		carUpsideDown = false;
		timer = 0;
		waitingTime = 6;

		// GetInt returns 0 when the key is absent, so a first run starts the help counter at 0.
		ShowHelpScreenCounter = PlayerPrefs.GetInt("HelpScreenCounter");

		Score = MainMenu.Score;

		// Lowers the centre of mass by COMvalue along local Y.
		GetComponent<Rigidbody>().centerOfMass = new Vector3(0, -COMvalue, 0);

		accelerateRect = new Rect(Screen.width / 1.25f, Screen.height / 1.25f, Screen.width / 6f, Screen.height / 5f);
		brakeRect = new Rect(Screen.width / 1.6f, Screen.height / 1.25f, Screen.width / 6f, Screen.height / 5);

		AirACW_Rect = new Rect(Screen.width / 4.8f, Screen.height / 1.25f, Screen.width / 6f, Screen.height / 5);
		AirCW_Rect = new Rect(Screen.width / 28.6f, Screen.height / 1.25f, Screen.width / 6f, Screen.height / 5);

		// Runs last because it branches on the selected flags set at the top of Start.
		VehicleUpgrades();
	}

	void OnApplicationQuit()
	{
		PlayerPrefs.Save();
	}

	void FixedUpdate()
	{
		if (MainMenu.SoundButtonClicked)
		{
			audio.mute = true;
		}
		else
		{
			audio.mute = false;
		}
		RPM_value = (BackWheel.rpm + FrontWheel.rpm) / 2;
		// Written every physics step. OnApplicationQuit flushes these values to disk.
		PlayerPrefs.SetInt("Score", Score);
		PlayerPrefs.SetInt("HelpScreenCounter", ShowHelpScreenCounter);

		// Falling below y = -100 ends the game.
		if (transform.position.y < -100f)
		{
			fellDown = true;
			GameOverMenu.gameOver = true;
		}

		//distance travelled
		DistanceTravelled += Vector3.Distance(transform.position, lastPosition);
		lastPosition = transform.position;

		Dist = DistanceTravelled;

		// FinalDist only updates while moving in +x. DistanceTravelled keeps adding in any
		// direction, so it catches up when forward motion resumes. For example, 123.4 rounds to
		// 123, and integer division by 5 gives 24.
		if (BackWheel.attachedRigidbody.velocity.x > 0)
		{
			FinalDist = Mathf.RoundToInt(Dist) / 5;
		}

		// For example, a speed of 50 with DragValue 500 gives a drag of 0.1.
		GetComponent<Rigidbody>().drag = GetComponent<Rigidbody>().velocity.magnitude / DragValue;
		// Uses the front wheel's rpm, while ShiftGears tests back-wheel rpm against the same
		// limits.
		EngineRPM = (FrontWheel.rpm * GearRatio[CurrentGear]);
		ShiftGears();

		//Sound
		audio.pitch = Mathf.Abs(EngineRPM / MaxEngineRPM);
		// pitch = |EngineRPM / MaxEngineRPM|. For example, 750 / 500 gives 1.5, and anything above
		// 2 is capped at 2.
		if (audio.pitch > 2) audio.pitch = 2;

		// Sets the global gravity for the whole scene, and does so every step.
		Physics.gravity = new Vector3(0, -(gravityValue), 0);

		// OnGUI and the triggers never leave both flags true, so exactly one branch runs. For
		// example, torque 100 at ratio 5 gives 3 when accelerating and -1.8 when reversing.
		if (accelerateCheck && !reverseCheck)
		{
			BackWheel.motorTorque = ((EngineTorque / GearRatio[CurrentGear]) * 0.15f);
		}
		if (reverseCheck && !accelerateCheck)
		{
			BackWheel.motorTorque = ((EngineTorque / GearRatio[CurrentGear]) * -0.09f);
		}
		if (!accelerateCheck && !reverseCheck)
		{
			BackWheel.motorTorque = ((EngineTorque / GearRatio[CurrentGear]) * 0f);
		}

		// The impulse is applied each physics step while the flag is held. Its sign about the
		// local up axis is reversed for the cycle compared with the car or scooter. If no vehicle
		// flag is set, no impulse is applied.
		if (AirCWcheck && !AirACWcheck)
		{
			if (MainMenu.cycleFlag)
			{
				VehicleRigidBody.AddRelativeTorque(Vector3.up * _relativeTorque * 50, ForceMode.Impulse);
			}
			else if (MainMenu.carFlag || MainMenu.bikeFlag)
			{
				VehicleRigidBody.AddRelativeTorque(-Vector3.up * _relativeTorque * 50, ForceMode.Impulse);
			}
		}

		if (AirACWcheck && !AirCWcheck)
		{

			if (MainMenu.cycleFlag)
			{
				VehicleRigidBody.AddRelativeTorque(-Vector3.up * _relativeTorque * 50, ForceMode.Impulse);
			}
			else if (MainMenu.carFlag || MainMenu.bikeFlag)
			{
				VehicleRigidBody.AddRelativeTorque(Vector3.up * _relativeTorque * 50, ForceMode.Impulse);
			}
		}



		RaycastHit hit;

		// Because of short-circuiting, the front wheel is only cast if the back wheel's ray
		// misses. Either ray reaches 100 units.
		if (Physics.Raycast(BackWheel.transform.position, -Vector3.up, out hit, 100) || Physics.Raycast(FrontWheel.transform.position, -Vector3.up, out hit, 100))
		{
			// A hit on anything not tagged Ground leaves onGround, airTime and the score unchanged
			// for this step.
			if (hit.transform.tag == "Ground")
			{
				distanceToGround = hit.distance;
				if (distanceToGround > -2.00 && distanceToGround < _distToGroundDiff)
				{
					onGround = true;
					airTime = 0;
					timer = 0;
				}
				else
				{
					onGround = false;
					// At a fixed step of 0.02 s, one second in the air adds 1.0 to timer.
					timer += Time.fixedDeltaTime * 2f;
					if (airTime <= 5000)
					{
						// Doubles per whole timer unit: 25 at 0, 50 at 1, 200 at 3, 3200 at 7. At
						// 8 the result is 6400, which is above 5000, so the next branch replaces
						// it with 500 × 8 = 4000. From then on the value is 500 × round(timer).
						airTime = 25 * Mathf.RoundToInt(Mathf.Pow(2, Mathf.RoundToInt(timer)));
					}
					if (airTime > 5000)
					{
						airTime = 500 * Mathf.RoundToInt(timer);
					}
				}
				// Called every grounded or airborne step. On the ground the value is 0, which adds
				// nothing but resets lastAirtimeScore.
				addScore(airTime);
			}
		}

		if (airTime > 0 && airTime <= 200)
		{
			airTimeText = "AIR TIME";
		}
		else if (airTime > 200 && airTime <= 2000)
		{
			airTimeText = "BIG AIR TIME";
		}
		else if (airTime > 2000)
		{
			airTimeText = "INSANE AIR TIME";
		}
		else
		{
			airTimeText = "AIR TIME";
		}
	}

	#region addScore
	/// <summary>
	/// Adds the airTime field, which equals the argument at the only call site. Because it adds
	/// only on change, each step of a flight counts once. For example, 25 + 50 + 100 + 200 gives
	/// 375 for a flight up to timer 3.
	/// </summary>
	private void addScore(int airtimeScore)
	{
		if (lastAirtimeScore != airtimeScore)
		{
			Score += airTime;
		}
		lastAirtimeScore = airtimeScore;
	}
	#endregion

	/// <summary>
	/// Only counter values 1 to 5 change anything. Any other value leaves the Inspector values. The
	/// cycle changes only the first two gear ratios, while the scooter and car set torque,
	/// suspension travel on both wheels, and mass.
	/// </summary>
	void VehicleUpgrades()
	{
		if (cycleSelected)
		{
			if (MainMenu.CycleGearUpgradeCounter == 1)
			{
				GearRatio[0] = 5;
				GearRatio[1] = 2.5f;
			}
			if (MainMenu.CycleGearUpgradeCounter == 2)
			{
				GearRatio[0] = 4.5f;
				GearRatio[1] = 2.3f;
			}
			if (MainMenu.CycleGearUpgradeCounter == 3)
			{
				GearRatio[0] = 4.2f;
				GearRatio[1] = 2.1f;
			}
			if (MainMenu.CycleGearUpgradeCounter == 4)
			{
				GearRatio[0] = 3.5f;
				GearRatio[1] = 1.9f;
			}
			if (MainMenu.CycleGearUpgradeCounter == 5)
			{
				GearRatio[0] = 3;
				GearRatio[1] = 1.6f;
			}
		}

		if (scooterSelected)
		{
			//scooter
			//engine
			if (MainMenu.ScooterEngineUpgradeCounter == 1)
			{
				EngineTorque = 120;
			}
			if (MainMenu.ScooterEngineUpgradeCounter == 2)
			{
				EngineTorque = 130;
			}
			if (MainMenu.ScooterEngineUpgradeCounter == 3)
			{
				EngineTorque = 150;
			}
			if (MainMenu.ScooterEngineUpgradeCounter == 4)
			{
				EngineTorque = 165;
			}
			if (MainMenu.ScooterEngineUpgradeCounter == 5)
			{
				EngineTorque = 180;
			}
			//suspension
			if (MainMenu.ScooterSuspensionUpgradeCounter == 1)
			{
				FrontWheel.suspensionDistance = 1.4f;
				BackWheel.suspensionDistance = 1.4f;
			}
			if (MainMenu.ScooterSuspensionUpgradeCounter == 2)
			{
				FrontWheel.suspensionDistance = 1.6f;
				BackWheel.suspensionDistance = 1.6f;
			}
			if (MainMenu.ScooterSuspensionUpgradeCounter == 3)
			{
				FrontWheel.suspensionDistance = 1.8f;
				BackWheel.suspensionDistance = 1.8f;
			}
			if (MainMenu.ScooterSuspensionUpgradeCounter == 4)
			{
				FrontWheel.suspensionDistance = 2.0f;
				BackWheel.suspensionDistance = 2.0f;
			}
			if (MainMenu.ScooterSuspensionUpgradeCounter == 5)
			{
				FrontWheel.suspensionDistance = 2.2f;
				BackWheel.suspensionDistance = 2.2f;
			}

			//chassis
			if (MainMenu.ScooterChassisUpgradeCounter == 1)
			{
				VehicleRigidBody.mass = 700;
			}
			if (MainMenu.ScooterChassisUpgradeCounter == 2)
			{
				VehicleRigidBody.mass = 650;
			}
			if (MainMenu.ScooterChassisUpgradeCounter == 3)
			{
				VehicleRigidBody.mass = 600;
			}
			if (MainMenu.ScooterChassisUpgradeCounter == 4)
			{
				VehicleRigidBody.mass = 550;
			}
			if (MainMenu.ScooterChassisUpgradeCounter == 5)
			{
				VehicleRigidBody.mass = 500;
			}
		}

		if (carSelected)
		{
			//car

			//engine
			if (MainMenu.CarEngineUpgradeCounter == 1)
			{
				EngineTorque = 180;
			}
			if (MainMenu.CarEngineUpgradeCounter == 2)
			{
				EngineTorque = 200;
			}
			if (MainMenu.CarEngineUpgradeCounter == 3)
			{
				EngineTorque = 250;
			}
			if (MainMenu.CarEngineUpgradeCounter == 4)
			{
				EngineTorque = 300;
			}
			if (MainMenu.CarEngineUpgradeCounter == 5)
			{
				EngineTorque = 350;
			}

			//suspension
			if (MainMenu.CarSuspensionUpgradeCounter == 1)
			{
				FrontWheel.suspensionDistance = 1.1f;
				BackWheel.suspensionDistance = 1.1f;
			}
			if (MainMenu.CarSuspensionUpgradeCounter == 2)
			{
				FrontWheel.suspensionDistance = 1.3f;
				BackWheel.suspensionDistance = 1.3f;
			}
			if (MainMenu.CarSuspensionUpgradeCounter == 3)
			{
				FrontWheel.suspensionDistance = 1.6f;
				BackWheel.suspensionDistance = 1.6f;
			}
			if (MainMenu.CarSuspensionUpgradeCounter == 4)
			{
				FrontWheel.suspensionDistance = 1.8f;
				BackWheel.suspensionDistance = 1.8f;
			}
			if (MainMenu.CarSuspensionUpgradeCounter == 5)
			{
				FrontWheel.suspensionDistance = 2.2f;
				BackWheel.suspensionDistance = 2.2f;
			}

			//chassis
			if (MainMenu.CarChassisUpgradeCounter == 1)
			{
				VehicleRigidBody.mass = 1800;
			}
			if (MainMenu.CarChassisUpgradeCounter == 2)
			{
				VehicleRigidBody.mass = 1700;
			}
			if (MainMenu.CarChassisUpgradeCounter == 3)
			{
				VehicleRigidBody.mass = 1600;
			}
			if (MainMenu.CarChassisUpgradeCounter == 4)
			{
				VehicleRigidBody.mass = 1500;
			}
			if (MainMenu.CarChassisUpgradeCounter == 5)
			{
				VehicleRigidBody.mass = 1400;
			}
		}
	}

	/// <summary>
	/// Upshift picks the lowest-index gear whose back-wheel rpm × ratio is below the maximum. For
	/// example, at rpm 150 with ratios 5 and 2.5, 750 fails and 375 passes, so gear 1 is chosen.
	/// Downshift scans from the top for a product above the minimum. If no gear qualifies, the
	/// current gear stays, as it does in reverse, where rpm is negative.
	/// </summary>
	void ShiftGears()
	{
		if (EngineRPM >= MaxEngineRPM)
		{
			AppropriateGear = CurrentGear;

			for (int i = 0; i < GearRatio.Length; i++)
			{
				if (BackWheel.rpm * GearRatio[i] < MaxEngineRPM)
				{
					AppropriateGear = i;
					break;
				}
			}

			CurrentGear = AppropriateGear;
		}

		if (EngineRPM <= MinEngineRPM)
		{
			AppropriateGear = CurrentGear;

			for (int j = GearRatio.Length - 1; j >= 0; j--)
			{
				if (BackWheel.rpm * GearRatio[j] > MinEngineRPM)
				{
					AppropriateGear = j;
					break;
				}
			}

			CurrentGear = AppropriateGear;
		}
	}

	//Collision
	void OnTriggerEnter(Collider other)
	{
		// Each tag is tested on its own. Coins add their face value to Score and destroy the
		// pickup.
		if (other.tag == "Coin_10")
		{
			SoundScript.Coin_Sound_Play = true;
			Destroy(other.gameObject);
			Score += 10;
		}

		if (other.tag == "Coin_50")
		{
			SoundScript.Coin_Sound_Play = true;
			Destroy(other.gameObject);
			Score += 50;

		}

		if (other.tag == "Coin_100")
		{
			SoundScript.Coin_Sound_Play = true;
			Destroy(other.gameObject);
			Score += 100;
		}
		if (other.tag == "Coin_500")
		{
			SoundScript.Coin_Sound_Play = true;
			Destroy(other.gameObject);
			Score += 500;
		}

		// Needs strictly more than 500, so at exactly 500 the fuel or energy item is not collected
		// and stays in the scene.
		if (Score > 500)
		{
			if (other.tag == "fuel" || other.tag == "Energy")
			{
				VehicleTankReset = true;
				Score -= 500;
				SoundScript.Coin_Sound_Play = true;
				Destroy(other.gameObject);
			}
		}

		if (other.tag == "Indumati")
		{
			Destroy(other.gameObject);
			InduPauseButtonClicked = true;
			// Each contact halves DragValue, which doubles the drag for a given speed.
			DragValue = DragValue / 2;
		}
		if (other.tag == "Level_6_End_Trigger")
		{
			accelerateCheck = false;
			BackWheel.motorTorque = 0f;
			// This class never clears brakeTorque, so the brakes remain applied after this
			// trigger.
			BackWheel.brakeTorque = ((EngineTorque / GearRatio[CurrentGear]) * 0.13f);
			FrontWheel.brakeTorque = ((EngineTorque / GearRatio[CurrentGear]) * 0.13f);

		}

		if (other.tag == "StoryLevelEndTrigger")
		{
			StoryOver = true;
			PlayWinSound = true;
		}

		if (other.tag == "alija_tape")
		{
			SoundScript.Coin_Sound_Play = true;
			Destroy(other.gameObject);
			Alija_Count += 1;
		}

		if (other.tag == "biji_tea")
		{
			SoundScript.Coin_Sound_Play = true;
			Destroy(other.gameObject);
			Biji_Count += 1;
		}

		if (other.tag == "misri_matka")
		{
			SoundScript.Coin_Sound_Play = true;
			Destroy(other.gameObject);
			Mausi_Count += 1;
		}

		if (other.tag == "eiji_goggles")
		{
			SoundScript.Coin_Sound_Play = true;
			Destroy(other.gameObject);
			Eiji_Count += 1;
		}

		if (other.tag == "mama_gamcha")
		{
			SoundScript.Coin_Sound_Play = true;
			Destroy(other.gameObject);
			Mama_Count += 1;
		}

		if (other.tag == "lallan_tie")
		{
			SoundScript.Coin_Sound_Play = true;
			Destroy(other.gameObject);
			Lallan_Count += 1;
		}

		if (other.tag == "kachua_samosa")
		{
			SoundScript.Coin_Sound_Play = true;
			Destroy(other.gameObject);
			Kachua_Count += 1;
		}

		// The counter is saved through PlayerPrefs, so the help screen shows only when the count
		// becomes 1, on the first contact across sessions.
		if (other.tag == "HelpScreen")
		{
			ShowHelpScreenCounter += 1;
			if (ShowHelpScreenCounter < 2)
			{
				ShowHelpScreen = true;
			}
			Destroy(other.gameObject);
		}
	}

	/// <summary>
	/// The HUD labels draw before the game-over check, so they stay visible after game over.
	/// </summary>
	void OnGUI()
	{
		GUI.skin = skin;
		GUI.depth = 5;

		GUI.Label(scoreRect, Score + string.Empty, scoreStyle);
		GUI.Label(distRect, FinalDist + " m", scoreStyle);
		GUI.DrawTexture(new Rect(Screen.width / 70f, Screen.height / 7.5f, Screen.width / 30, Screen.height / 22), Milestone);
		GUI.DrawTexture(new Rect(Screen.width / 70f, Screen.height / 4.65f, Screen.width / 35, Screen.height / 26), CoinScore);
		if (MainMenu.cycleFlag || MainMenu.bikeFlag)
		{
			if (!onGround)
			{
				GUI.Label(airTimeRect, airTimeText + "\n" + "+ " + airTime, scoreStyle);
			}
		}

		if (GameOverMenu.gameOver)
		{
			// This returns before the flags are reset below, so during game over the four input
			// flags keep their last values.
			return;
		}

		//GUI
		if (!GameOverMenu.gameOver)
		{
			if (GUI.Button(pauseRect, string.Empty, "Pause"))
			{
				PauseButtonClicked = true;
			}

		}

		// Cleared on every GUI event and set again only while a button or axis is held, so input
		// lasts only as long as it is pressed.
		accelerateCheck = false;
		reverseCheck = false;
		AirCWcheck = false;
		AirACWcheck = false;

		// While paused or showing help, all four flags stay false, so FixedUpdate applies zero
		// motor torque.
		if ((PauseButtonClicked || ShowHelpScreen))
		{
			return;
		}

		if (!(PauseButtonClicked || ShowHelpScreen))
		{

			if (GUI.RepeatButton(accelerateRect, string.Empty, "Accelerate") || Input.GetAxis("Horizontal") > 0)
			{
				accelerateCheck = true;
				reverseCheck = false;
			}
			// Checked after accelerate, so holding both selects reverse. The same applies to
			// AirACW over AirCW below.
			if (GUI.RepeatButton(brakeRect, string.Empty, "Brake") || Input.GetAxis("Horizontal") < 0)
			{
				accelerateCheck = false;
				reverseCheck = true;
			}
			if (GUI.RepeatButton(AirCW_Rect, string.Empty, "AirCW") || Input.GetAxis("Vertical") > 0)
			{
				AirCWcheck = true;
				AirACWcheck = false;
			}
			if (GUI.RepeatButton(AirACW_Rect, string.Empty, "AirACW") || Input.GetAxis("Vertical") < 0)
			{
				AirCWcheck = false;
				AirACWcheck = true;
			}
		}
	}
}
