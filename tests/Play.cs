// Each test plays a new run of the game through example/'s scenes and commands: the scripts' and the
// engine's statics as a fresh process has them, and a PlayerPrefs file of its own.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs share engine and script statics, which is why tests are not run in parallel.
/// </summary>
public abstract class Play : IDisposable
{
	// Clicks, at the middle of each control.
	protected const string StoryMode = "click 1100 550", MissionMode = "click 1100 700", About = "click 1160 900",
		Music = "click 1750 40", Sound = "click 1850 40", Start = "click 1700 950", Back = "click 80 1000",
		Objectives = "click 1800 780", Yes = "click 670 730", No = "click 1220 730", Cancel = "click 970 730", Ok = "click 970 730",
		Cycle = "click 300 380", Scooter = "click 300 650", Car = "click 300 900", CycleTyre = "click 1270 400",
		CycleGear = "click 790 380", CycleEnergy = "click 800 840", Pause = "click 1810 100", Resume = "click 880 550",
		Restart = "click 445 510", Quit = "click 1300 520", Accelerate = "hold 1700 970";

	readonly string prefs = Path.GetTempFileName();

	// A new run from SCENE, with these PlayerPrefs saved before it ("Score=600000").
	protected void Run(string scene = "MainMenu", params string[] saved)
	{
		// With nothing to save the file is kept, so a later Run in the same test sees what the
		// earlier run saved.
		if (saved.Length > 0)
			File.WriteAllLines(prefs, saved);
		foreach (Type type in new[] { typeof(MainMenu), typeof(Host) }.SelectMany(t => t.Assembly.GetTypes()).Where(t => !t.ContainsGenericParameters))
		{
			foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Where(f => !f.IsLiteral && !f.IsInitOnly))
				field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
			if (type.TypeInitializer != null)
			{
				// Runs the type's static initializers again, as a new process would.
				DynamicMethod init = new DynamicMethod("init", null, Type.EmptyTypes, type.Module, true);
				ILGenerator il = init.GetILGenerator();
				// The runtime runs a type initializer once per process, so it is called directly
				// here.
				il.Emit(OpCodes.Call, type.TypeInitializer);
				il.Emit(OpCodes.Ret);
				init.Invoke(null, null);
			}
		}
		// Set after the reset, which would otherwise null it.
		PlayerPrefs.path = prefs;
		Scenes.Start(scene);
	}

	// Runs the commands; returns the screen after them.
	protected static string Do(params string[] commands)
	{
		foreach (string command in commands)
			Assert.Equal("", Commands.Run(command));
		return Commands.Screen();
	}

	// A new run of story mode, two frames in.
	protected string Story(params string[] saved)
	{
		Run("MainMenu", saved);
		return Do(StoryMode, Start, "frames 2");
	}

	public void Dispose()
	{
		File.Delete(prefs);
	}
}
