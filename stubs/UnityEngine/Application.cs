// A stand-in for the Unity engine, written from its callers in src/: levels, time, screen, input and saved preferences.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Application
	{
		public static int loadedLevel;
		public static bool isLoadingLevel { get { return Host.pending != null; } }

		// The scene is replaced at the end of the frame.
		public static void LoadLevel(string name) { Host.pending = name; }
		public static void LoadLevel(int index) { Host.pending = Host.scenes[index]; }
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float fixedDeltaTime = 0.02f;
	}

	// Set by the host; 1920x1080 unless it says otherwise.
	public static class Screen
	{
		public static int width = 1920;
		public static int height = 1080;
	}

	// Set by the host: the axes, the mouse (in screen pixels from the top left) and its button.
	public static class Input
	{
		internal static Dictionary<string, float> axes = new Dictionary<string, float>();
		internal static Vector2 mouse;
		internal static bool held, down;

		public static float GetAxis(string axisName) { return axes.TryGetValue(axisName, out float value) ? value : 0; }
		public static bool GetMouseButton(int button) { return held; }
		public static bool GetMouseButtonDown(int button) { return down; }
		public static Vector3 mousePosition { get { return new Vector3(mouse.x, Screen.height - mouse.y, 0); } }
	}

	// Kept in memory; Save writes them to a file, which the next run reads.
	public static class PlayerPrefs
	{
		static string file = "PlayerPrefs.txt";
		static Dictionary<string, int> values;

		// The host may point them at another file.
		public static string path
		{
			get { return file; }
			set { file = value; values = null; }
		}

		static Dictionary<string, int> Values
		{
			get
			{
				if (values == null)
					values = !File.Exists(file) ? new Dictionary<string, int>() : File.ReadAllLines(file)
						.Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]));
				return values;
			}
		}

		public static int GetInt(string key) { return Values.TryGetValue(key, out int value) ? value : 0; }
		public static void SetInt(string key, int value) { Values[key] = value; }
		public static void Save() { File.WriteAllLines(file, Values.Select(pair => pair.Key + "=" + pair.Value)); }
	}
}
