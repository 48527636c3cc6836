// A stand-in for the Unity engine, written from its callers in src/: the player's loop, which a host drives.
// The host builds the scenes, runs the frames and hands in the player's input.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class Host
	{
		public static List<string> scenes = new List<string>();
		public static Action<string> build;
		public static List<GameObject> objects = new List<GameObject>();
		public static List<Drawn> drawn = new List<Drawn>();
		internal static string pending;
		static Vector2 pressedAt;

		// Replaces the scene with the one that build makes.
		public static void Load(string name)
		{
			foreach (GameObject g in objects)
				g.destroyed = true;
			objects = new List<GameObject>();
			pending = null;
			Application.loadedLevel = scenes.IndexOf(name);
			build(name);
		}

		// One frame: Start, FixedUpdate (not while time stands), Update, LateUpdate, OnGUI.
		public static void Frame()
		{
			foreach (MonoBehaviour b in Behaviours().Where(b => !b.started))
				if (b.running)
				{
					b.started = true;
					Send(b, "Start");
				}
			if (Time.timeScale > 0)
				Each("FixedUpdate");
			Each("Update");
			Each("LateUpdate");

			// A click is an event of its own, sent front to back, before the repaint that is recorded.
			List<MonoBehaviour> gui = Behaviours().OrderBy(b => b.guiDepth).ToList();
			if (GUI.click)
			{
				GUI.repaint = false;
				Gui(gui);
				GUI.click = false;
				GUI.repaint = true;
			}
			drawn.Clear();
			Gui(gui);

			Input.down = false;
			if (pending != null)
				Load(pending);
		}

		public static void Quit()
		{
			Each("OnApplicationQuit");
		}

		public static void Press(float x, float y)
		{
			Input.mouse = pressedAt = new Vector2(x, y);
			Input.held = Input.down = true;
		}

		public static void MoveMouse(float x, float y)
		{
			Input.mouse = new Vector2(x, y);
		}

		// A release where the mouse was pressed is a click.
		public static void Release()
		{
			Input.held = false;
			// Unity's GUI.Button fires on a release anywhere over the button pressed; here only a
			// release at the exact press point is a click.
			GUI.click = Input.mouse.x == pressedAt.x && Input.mouse.y == pressedAt.y;
		}

		public static void Axis(string name, float value)
		{
			Input.axes[name] = value;
		}

		static List<MonoBehaviour> Behaviours()
		{
			return objects.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();
		}

		static void Each(string message)
		{
			foreach (MonoBehaviour b in Behaviours())
				if (b.started && b.running)
					Send(b, message);
		}

		static void Gui(List<MonoBehaviour> behaviours)
		{
			foreach (MonoBehaviour b in behaviours)
				if (b.started && b.running)
				{
					GUI.Begin();
					Send(b, "OnGUI");
					b.guiDepth = GUI.depth;
				}
		}

		internal static void Send(MonoBehaviour b, string message, params object[] args)
		{
			MethodInfo method = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null || method.GetParameters().Length != args.Length)
				return;
			try
			{
				method.Invoke(b, args);
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}
	}
}
