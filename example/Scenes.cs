// The game's scenes, built in code as the editor's scenes would hold them. Art, fonts, skins and clips
// are blank placeholders named after their fields; a GameObject field is wired to the object of its name.
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
	// Loads the scene NAME and draws its first frame.
	public static void Start(string name)
	{
		// This list fixes the level indices: MainMenu is 0, InGame is 1 and VehicleSelection is 2,
		// as Application.LoadLevel(int) and loadedLevel use them.
		Host.scenes = new[] { "MainMenu", "InGame", "VehicleSelection" }.ToList();
		// Build is registered as the host's scene builder before the first Load.
		Host.build = Build;
		Host.Load(name);
		Host.Frame();
	}

	/// <summary>
	/// An unrecognised name creates no objects, but Wire still runs. Wire runs last so that every
	/// object of the scene exists before fields are matched to objects by name.
	/// </summary>
	static void Build(string name)
	{
		if (name == "MainMenu")
		{
			GameObject menu = new GameObject("MainMenu");
			Add<AudioSource>(menu).Play();
			Add<MainMenu>(menu);
			Add<OverlayScreen>(menu);
			Add<ObjectiveWindow>(menu);
			Add<ObjectiveWindow_FG>(menu);
			Add<ObjectiveSlider>(menu);
			Add<AboutWindow>(menu);
			Add<AboutWindowFG>(menu);
			Add<Slider>(menu);
		}
		else if (name == "InGame")
			BuildInGame();
		else if (name == "VehicleSelection")
			Add<VehicleSelectionScreen>(new GameObject("VehicleSelectionScreen"));
		Wire();
	}

	static void BuildInGame()
	{
		Add<VehicleSelectionScript>(new GameObject("VehicleSelection"));
		new GameObject("FuelMeter");
		new GameObject("EnergyMeter");
		Item(new GameObject("FuelCollectables"), "fuel");
		Item(new GameObject("EnergyCollectables"), "Energy");
		GameObject story = new GameObject("StoryModeLevels");
		// The arrays hold one slot more than there are levels, so that index n is level n and slot
		// 0 stays empty. The coins and items go under level 1, and the end triggers go under level
		// 6.
		GameObject[] levels = new GameObject[7];
		for (int n = 1; n <= 6; n++)
			Item(levels[n] = Child(story, "level_" + n), "Level_" + n + "_Trigger");
		foreach (string item in new[] { "Coin_10", "Coin_50", "Coin_100", "Coin_500", "Indumati", "HelpScreen" })
			Item(levels[1], item);
		Item(levels[6], "Level_6_End_Trigger");
		Item(levels[6], "StoryLevelEndTrigger");
		GameObject mission = new GameObject("MissionModeLevels");
		levels = new GameObject[11];
		for (int n = 1; n <= 10; n++)
			Item(levels[n] = Child(mission, "MissionModeLevel_" + n.ToString("00")), "MissionModeLevel_" + n.ToString("00") + "_Trigger");
		foreach (string item in new[] { "Coin_10", "Coin_50", "Coin_100", "Coin_500" })
			Item(levels[1], item);
		new GameObject("CarCamera");
		new GameObject("ScooterCamera");
		new GameObject("CycleCamera");
		// Ground gets a collider that is not a trigger, so Physics.Raycast can hit it. It stays at
		// height 0, so a downward ray from a vehicle at y = 0.5 hits it at distance 0.5.
		GameObject ground = new GameObject("Ground") { tag = "Ground" };
		ground.AddComponent<Collider>();

		// The arguments are mass, wheel radius, suspension distance, gear ratios and engine
		// torque. All three vehicles are tagged Player, and FindGameObjectWithTag returns the
		// first active one in creation order, so the cycle is found while it is active.
		VehicleScript cycle = Vehicle("MukundiCycle", 1, 0.35f, 0.3f, new[] { 5.5f, 2.8f, 2f, 1.5f }, 100);
		// Only the vehicle's own object field is set here; Wire later fills other GameObject
		// fields that share a name with an object.
		cycle.CycleObject = cycle.gameObject;
		VehicleScript scooter = Vehicle("MukundiScooter", 750, 0.3f, 1.2f, new[] { 4.3f, 2.7f, 1.9f, 1.4f }, 100);
		scooter.ScooterObject = scooter.gameObject;
		VehicleScript car = Vehicle("MukundiCar", 1900, 0.4f, 0.9f, new[] { 3.6f, 2.2f, 1.5f, 1.1f }, 150);
		car.CarObject = car.gameObject;

		GameObject sets = new GameObject("Collectables");
		Add<ToggleCollectables>(sets);
		string[] names = { "Biji", "Kachua", "Misri", "Alija", "Eiji", "Mama", "Lallanji" };
		string[] items = { "biji_tea", "kachua_samosa", "misri_matka", "alija_tape", "eiji_goggles", "mama_gamcha", "lallan_tie" };
		// The two arrays pair up by index, so each of the seven sets gets its matching item.
		for (int i = 0; i < names.Length; i++)
			Item(Child(sets, names[i]), items[i]);
		GameObject sound = new GameObject("SoundScript");
		Add<AudioSource>(sound);
		Add<SoundScript>(sound);
		Add<PauseMenu>(new GameObject("PauseMenu"));
		Add<GameOverMenu>(new GameObject("GameOverMenu"));
		Add<HelpScreenMenu>(new GameObject("HelpScreenMenu"));
	}

	// A vehicle tagged Player, with its wheels, its script and inspector values, its level switch and gauges.
	static VehicleScript Vehicle(string name, float mass, float radius, float suspension, float[] gears, float torque)
	{
		GameObject vehicle = new GameObject(name) { tag = "Player" };
		vehicle.transform.position = new Vector3(0, 0.5f, 0);
		Rigidbody body = vehicle.AddComponent<Rigidbody>();
		body.mass = mass;
		Add<AudioSource>(vehicle).Play();
		VehicleScript script = Add<VehicleScript>(vehicle);
		script.VehicleRigidBody = body;
		script.FrontWheel = Wheel(vehicle, "FrontWheel", body, radius, suspension);
		script.BackWheel = Wheel(vehicle, "BackWheel", body, radius, suspension);
		script.GearRatio = gears;
		script.EngineTorque = torque;
		// These inspector values are the same for all three vehicles; only the values passed as
		// arguments differ.
		script.gravityValue = 9.81f;
		script._distToGroundDiff = 1;
		script._relativeTorque = 2;
		script.COMvalue = 0.3f;
		script.DragValue = 1000;
		Add<ToggleLevel>(vehicle);
		Add<SpeedOMeters>(vehicle).BackWheel = script.BackWheel;
		Add<RotateSpriteNeedles>(Child(vehicle, "RPMNeedle"));
		GameObject needle = Child(vehicle, "Needle");
		Add<NeedleRotate>(needle).needleMesh = needle.transform;
		Add<ScaleStats>(Child(vehicle, "Stats"));
		return script;
	}

	static WheelCollider Wheel(GameObject vehicle, string name, Rigidbody body, float radius, float suspension)
	{
		WheelCollider wheel = Child(vehicle, name).AddComponent<WheelCollider>();
		// The wheel starts at the vehicle's position, since it does not take its parent's
		// position.
		wheel.transform.position = vehicle.transform.position;
		wheel.attachedRigidbody = body;
		wheel.radius = radius;
		wheel.suspensionDistance = suspension;
		return wheel;
	}

	static GameObject Child(GameObject parent, string name)
	{
		GameObject child = new GameObject(name);
		// Parenting makes the child inactive when its parent is inactive, and destroyed along with
		// it.
		child.transform.parent = parent.transform;
		return child;
	}

	// A trigger whose name and tag are the same.
	static void Item(GameObject parent, string name)
	{
		GameObject item = Child(parent, name);
		// The name and tag are equal, matching the triggers that the touch command creates for
		// missing names.
		item.tag = name;
		item.AddComponent<Collider>().isTrigger = true;
	}

	// Adds the component with blank placeholders for its art, fonts, skins and clips.
	static T Add<T>(GameObject g) where T : Component, new()
	{
		T component = g.AddComponent<T>();
		// Only public fields that are still null after construction are filled. Each is given a
		// blank object of the field's type named after the field, so for AboutWindow the screen
		// lists "Texture WindowTexture".
		foreach (FieldInfo field in typeof(T).GetFields())
			if (field.GetValue(component) == null && new[] { typeof(Texture2D), typeof(AudioClip), typeof(Font), typeof(GUISkin) }.Contains(field.FieldType))
			{
				Object placeholder = (Object)System.Activator.CreateInstance(field.FieldType);
				placeholder.name = field.Name;
				field.SetValue(component, placeholder);
			}
		return component;
	}

	// Points each empty GameObject field at the scene's object of that name.
	static void Wire()
	{
		// For every component in the scene, each public GameObject field still null gets the first
		// object whose name equals the field name. For example, a field named CarCamera gets the
		// CarCamera object, and a field with no match stays null.
		foreach (Component component in Host.objects.SelectMany(g => g.GetComponents<Component>()))
			foreach (FieldInfo field in component.GetType().GetFields().Where(f => f.FieldType == typeof(GameObject)))
				if (field.GetValue(component) == null)
					field.SetValue(component, Host.objects.FirstOrDefault(g => g.name == field.Name));
	}
}
