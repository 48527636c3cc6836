// The player's input as typed commands, and the screen printed as text.
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

public static class Commands
{
	// Runs one command line; returns what it prints.
	public static string Run(string line)
	{
		// Splitting drops repeated spaces, so a blank or all-space line has no words and prints
		// nothing.
		string[] words = line.Split(' ', System.StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return "";
		// Every word after the command becomes a number, and a word that does not parse becomes 0.
		// So "key Vertical 1" gives n = {0, 1}: the axis name still counts as an argument, which
		// is why key reads its name from words[1] and its value from n[1].
		float[] n = words.Skip(1).Select(w => float.TryParse(w, NumberStyles.Float, CultureInfo.InvariantCulture, out float v) ? v : 0).ToArray();
		GameObject vehicle = GameObject.FindGameObjectWithTag("Player");
		VehicleScript script = vehicle ? vehicle.GetComponent<VehicleScript>() : null;
		// Commands are matched on name plus argument count, so "click 100 200" selects "click/2".
		// A wrong count falls through, and with no vehicle "click 1" prints "no vehicle is being
		// driven" rather than "unknown command".
		switch (words[0] + "/" + n.Length)
		{
			case "click/2":
				Host.Press(n[0], n[1]);
				// The press and the release each get their own frame, so the GUI sees the button
				// go down and come up in separate frames.
				Host.Frame();
				Host.Release();
				Host.Frame();
				return "";
			case "drag/3":
				Host.Press(n[0], n[1]);
				Host.Frame();
				for (int step = 1; step <= 4; step++)
				{
					// Only y moves, in four even steps from n[1] to n[2] while x stays at n[0].
					// For example, "drag 100 0 400" moves to y = 100, 200, 300, 400.
					Host.MoveMouse(n[0], n[1] + (n[2] - n[1]) * step / 4);
					Host.Frame();
				}
				Host.Release();
				Host.Frame();
				return "";
			case "hold/2":
				// The button stays down with no frame run, until a later release command.
				Host.Press(n[0], n[1]);
				return "";
			case "release/0":
				Host.Release();
				return "";
			case "key/2":
				Host.Axis(words[1], n[1]);
				return "";
			case "frames/1":
				// A fractional count rounds up: with 2.5, i takes 0, 1 and 2, so three frames run.
				for (int i = 0; i < n[0]; i++)
					Host.Frame();
				return "";
			case "screen/0":
				return Screen();
			case "quit/0":
				Host.Quit();
				return "";
		}
		// The commands below all act on the active object tagged Player, looked up before the
		// first switch.
		if (!script)
			return "no vehicle is being driven\n";
		switch (words[0] + "/" + n.Length)
		{
			case "touch/1":
				// If no active object has that name, a new trigger is made with the word as both
				// its name and its tag, so tag checks in the vehicle's trigger handler see it.
				// That object joins the scene and stays.
				GameObject trigger = Host.objects.FirstOrDefault(g => g.name == words[1] && g.activeInHierarchy);
				if (!trigger)
				{
					trigger = new GameObject(words[1]) { tag = words[1] };
					trigger.AddComponent<Collider>().isTrigger = true;
				}
				vehicle.SendMessage("OnTriggerEnter", trigger.GetComponent<Collider>());
				Host.Frame();
				return "";
			case "move/2":
				Vector3 to = new Vector3(n[0], n[1]);
				// The velocity is set to the displacement covered in one fixed step, so scripts
				// read a speed consistent with the jump. From (0, 0.5) to (1, 0.5) with a step of
				// 0.02, the velocity becomes (50, -25).
				script.VehicleRigidBody.velocity = (to - vehicle.transform.position) / Time.fixedDeltaTime;
				// The wheels are moved with the body because a child's position does not follow
				// its parent here.
				vehicle.transform.position = script.FrontWheel.transform.position = script.BackWheel.transform.position = to;
				return "";
			case "wheels/1":
				script.FrontWheel.rpm = script.BackWheel.rpm = n[0];
				return "";
		}
		return "unknown command: " + line + "\n";
	}

	// What the last frame drew, the active objects, the vehicle being driven and the sound.
	public static string Screen()
	{
		// The heading names the scene at the index in Application.loadedLevel. Each drawn control
		// then follows on its own line, with its name, text, angle and state parts left out when
		// they are empty or zero.
		StringBuilder screen = new StringBuilder("scene " + Host.scenes[Application.loadedLevel] + "\n");
		foreach (Drawn d in Host.drawn)
			screen.Append("  " + d.kind + (d.name != "" ? " " + d.name : "") + (d.kind == "Toggle" ? (d.on ? " on" : " off") : "")
				+ (d.text != "" ? " \"" + d.text.Replace("\n", " ") + "\"" : "")
				+ " (" + F(d.rect.x) + "," + F(d.rect.y) + "," + F(d.rect.width) + "," + F(d.rect.height) + ")"
				+ (d.disabled ? " disabled" : "") + (d.angle != 0 ? " turned " + F(d.angle) : "") + "\n");
		// Only x and y are printed, and both are left out when the object sits at x = 0, y = 0; z
		// is never shown.
		screen.Append("objects: " + string.Join(", ", Host.objects.Where(g => g.activeInHierarchy).Select(g => g.name
			+ (g.transform.position.x != 0 || g.transform.position.y != 0 ? " at " + F(g.transform.position.x) + "," + F(g.transform.position.y) : "")
			+ (g.transform.eulerAngles.z != 0 ? " turned " + F(g.transform.eulerAngles.z) : ""))) + "\n");
		GameObject vehicle = GameObject.FindGameObjectWithTag("Player");
		VehicleScript v = vehicle ? vehicle.GetComponent<VehicleScript>() : null;
		if (v)
		{
			Rigidbody body = v.VehicleRigidBody;
			screen.Append("vehicle " + vehicle.name + ": velocity " + F(body.velocity.x) + "," + F(body.velocity.y)
				+ " spin " + F(body.angularVelocity.y) + " mass " + F(body.mass) + " drag " + F(body.drag)
				+ " gravity " + F(-Physics.gravity.y) + "\n  wheels " + F(v.BackWheel.rpm) + " rpm, motor " + F(v.BackWheel.motorTorque)
				+ ", brake " + F(v.BackWheel.brakeTorque) + ", suspension " + F(v.BackWheel.suspensionDistance)
				+ "\n  gear " + v.CurrentGear + " of " + string.Join("/", v.GearRatio.Select(F)) + ", engine torque " + F(v.EngineTorque)
				+ ", engine rpm " + F(VehicleScript.EngineRPM) + ", air time " + v.airTime + (VehicleScript.onGround ? ", on the ground" : "") + "\n");
		}
		// A flag that is off becomes null and is skipped, and the whole flags line is omitted when
		// none is set.
		string[] flags = { VehicleScript.StoryOver ? "story over" : null, VehicleScript.PlayWinSound ? "win sound" : null,
			VehicleScript.ShowHelpScreen ? "help" : null, VehicleScript.InduPauseButtonClicked ? "indumati" : null,
			VehicleScript.VehicleTankReset ? "tank refilled" : null };
		if (flags.Any(f => f != null))
			screen.Append("flags: " + string.Join(", ", flags.Where(f => f != null)) + "\n");
		foreach (AudioSource source in Host.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<AudioSource>()))
			screen.Append("sound " + source.name + ": " + (source.clip ? source.clip.name : "") + (source.isPlaying ? " playing" : "")
				+ (source.mute ? " muted" : "") + " pitch " + F(source.pitch)
				+ string.Concat(source.oneShots.GroupBy(c => c.name).Select(c => ", " + c.Key + " x" + c.Count())) + "\n");
		screen.Append("time scale " + F(Time.timeScale) + (AudioListener.pause ? ", sound paused" : "") + "\n");
		return screen.ToString();
	}

	static string F(float f)
	{
		// This prints at most two decimals with trailing zeros dropped and a dot as the separator:
		// 3.14159 gives "3.14", 2.50 gives "2.5" and 1 gives "1".
		return f.ToString("0.##", CultureInfo.InvariantCulture);
	}
}
