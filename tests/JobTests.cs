// One test a job of the game, played from the start as a player would, read off the screen print.
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test starts a fresh run with Run or Story and checks the text that Do returns, which
/// includes the controls the last frame drew, in screen pixels.
/// </summary>
public class JobTests : Play
{
	[Fact]
	public void MainMenuShowsItsButtonsAndToggles()
	{
		Run();
		string screen = Do();
		foreach (string control in new[] { "Button StoryMode", "Button MissionMode", "Button About", "Toggle Music off", "Toggle Sound off" })
			Assert.Contains(control, screen);
	}

	[Fact]
	public void StoryModeShowsTheCutSceneAndStartsTheCycleOnTheStoryLevels()
	{
		Run();
		// StoryMode first shows the cut scene; Back returns to the menu without starting anything.
		Assert.Contains("Texture CutSceneBG", Do(StoryMode));
		Assert.Contains("Button StoryMode", Do(Back));
		Assert.Contains("LOADING...", Do(StoryMode, Start));
		// LoadLevel only records the scene, which Host.Frame loads at the end of a frame, and new
		// behaviours get Start only in a following frame.
		string screen = Do("frames 2");
		Assert.StartsWith("scene InGame", screen);
		Assert.Contains("StoryModeLevels, level_1,", screen);
		Assert.Contains("vehicle MukundiCycle", screen);
		// The flags are statics, so they outlive the change of scene.
		Assert.True(MainMenu.storyFlag && MainMenu.cycleFlag);
	}

	[Fact]
	public void MissionModeSelectsAVehicleAndStartsItOnTheMissionLevels()
	{
		// Both values are saved before the run, so the menu shows 1234 coins and the scooter is
		// selected without an unlock question.
		Run("MainMenu", "Score=1234", "scooterUnlockedInt=1");
		string screen = Do(MissionMode);
		foreach (string control in new[] { "Label \"1234\"", "Button Objectives", "Button Back", "Toggle Music", "Toggle Sound", "Texture Border (161,268," })
			Assert.Contains(control, screen);
		// The cycle shows three labels of the form "n / 5"; once the scooter is selected there are
		// four, and the border moves down from y 268 to 535.
		Assert.Equal(3, Regex.Matches(screen, " / 5").Count);
		screen = Do(Scooter);
		Assert.Contains("Texture Border (161,535,", screen);
		Assert.Equal(4, Regex.Matches(screen, " / 5").Count);
		screen = Do(Start, "frames 2");
		Assert.Contains("vehicle MukundiScooter", screen);
		Assert.Contains("MissionModeLevels, MissionModeLevel_01,", screen);
	}

	[Fact]
	public void AnUpgradeIsConfirmedPaidAndRaisesTheLevel()
	{
		Run("MainMenu", "Score=20000");
		// The tyre's first level costs 5000: after Yes the coins fall from 20000 to 15000 and the
		// tyre shows 1 / 5.
		string screen = Do(MissionMode, CycleTyre);
		Assert.Contains("Texture DoUwannaUpgrade", screen);
		Assert.Contains("Label \"5000\"", screen);
		// While the question is up, Start is drawn disabled, and GUI.Button takes no click on a
		// disabled control.
		Assert.Contains("Button Start (1561,891,347,176) disabled", screen);
		screen = Do(No);
		Assert.DoesNotContain("DoUwannaUpgrade", screen);
		screen = Do(CycleTyre, Yes);
		Assert.Contains("Label \"15000\"", screen);
		Assert.Contains("Label \"1 / 5\" (1181,", screen);
		Assert.DoesNotContain("disabled", screen);
	}

	[Fact]
	public void AVehicleIsUnlockedForItsCostAndCanThenBeSelected()
	{
		Run("MainMenu", "Score=1500000");
		// The car costs 1000000, so 1500000 leaves 500000; clicking the car again then selects it,
		// moving the border to y 785.
		string screen = Do(MissionMode, Car);
		Assert.Contains("Texture DoUwannaUnlock", screen);
		Assert.Contains("Label \"1000000\"", screen);
		screen = Do(Yes, Car);
		Assert.Contains("Label \"500000\"", screen);
		Assert.Contains("Texture Border (161,785,", screen);
	}

	[Fact]
	public void ObjectivesCheckTheCharactersCollectedInGameAndScroll()
	{
		Story();
		// Fifty touches of lallan_tie are expected to leave exactly one check mark in Mission
		// Mode's objectives list.
		for (int i = 0; i < 50; i++)
			Do("touch lallan_tie");
		string screen = Do(Pause, Quit, "frames 1", MissionMode, Objectives, "frames 1");
		Assert.Contains("Texture WindowTexture (181,199,", screen);
		// The check sits at y 2229, far below the window's top at 199, until the list is scrolled.
		Assert.Contains("Texture Check (176,2229,", screen);
		Assert.Single(Regex.Matches(screen, "Texture Check"));
		// A 400-pixel drag upward moves this list 280 pixels up.
		Assert.Contains("Texture WindowTexture (181,-81,", Do("drag 960 800 400"));
		Do("hold 960 800", "frames 1");
		// Moving without a press keeps the button held, and because the mouse no longer matches
		// the press point, the later release is not a click.
		Host.MoveMouse(960, 790);
		// Held 10 pixels above the press point for three frames, the list moves a further 70
		// pixels, from -81 to -151.
		Assert.Contains("Texture WindowTexture (181,-151,", Do("frames 3", "release"));
		Assert.DoesNotContain("WindowTexture", Do(Back));
	}

	[Fact]
	public void AboutShowsItsWindowWhichADragScrolls()
	{
		Run();
		string screen = Do(About, "frames 1");
		Assert.Contains("Texture AboutScreenBG", screen);
		Assert.Contains("Texture AboutScreenFG", screen);
		Assert.Contains("Texture WindowTexture (181,199,", screen);
		// The same upward drag moves this window only 100 pixels, from 199 to 99.
		Assert.Contains("Texture WindowTexture (181,99,", Do("drag 960 800 400"));
		Do("hold 960 800", "frames 1");
		Host.MoveMouse(960, 790);
		// Holding 10 pixels up for three frames moves it 25 more, to 74; the downward drag then
		// brings it back 100, to 174.
		Assert.Contains("Texture WindowTexture (181,74,", Do("frames 3", "release"));
		Assert.Contains("Texture WindowTexture (181,174,", Do("drag 960 400 800"));
		Assert.Contains("Button StoryMode", Do(Back));
	}

	[Fact]
	public void MusicMutesTheMenuAndSoundSilencesCoinsAndEngine()
	{
		Run();
		string screen = Do(Music);
		Assert.Contains("Toggle Music on", screen);
		// The menu's music is still playing, only muted.
		Assert.Contains("sound MainMenu: clip playing muted", screen);
		// With Sound toggled too, a coin adds no CoinCollectClip one-shot and the cycle's engine
		// clip plays muted.
		screen = Do(Sound, StoryMode, Start, "frames 2", "touch Coin_10");
		Assert.DoesNotContain("CoinCollectClip", screen);
		Assert.Contains("sound MukundiCycle: clip playing muted", screen);
	}

	[Fact]
	public void ProgressIsKeptBetweenRuns()
	{
		Run("MainMenu", "Score=600000");
		// Upgrading the tyre costs 5000 and unlocking the scooter 500000, so 600000 leaves 95000.
		Do(MissionMode, CycleTyre, Yes, Scooter, Yes, "frames 1", "quit");
		// Run writes the prefs file only when given values, so this run reads what the previous
		// run saved.
		Run();
		string screen = Do(MissionMode);
		Assert.Contains("Label \"95000\"", screen);
		Assert.Contains("Label \"1 / 5\" (1181,", screen);
		Assert.Contains("Button ScooterUnlocked", screen);
		Do(Start, "frames 2", "touch HelpScreen", "quit");
		Run();
		// The counter saved at 1 by the previous run's touch rises to 2, and this time the help
		// flag stays clear.
		Assert.DoesNotContain("flags: help", Do(MissionMode, Start, "frames 2", "touch HelpScreen"));
		Assert.Equal(2, VehicleScript.ShowHelpScreenCounter);
	}

	[Fact]
	public void InGameSetsUpOnlyTheChosenVehicleWithItsMeterAndUpgrades()
	{
		string screen = Story("CycleGearUpgradeCounter=3");
		// With gear level 3 saved, the cycle's gear ratios read 4.2, 2.1, 2 and 1.5, and only the
		// energy meter and collectables are in the scene.
		Assert.Contains("gear 0 of 4.2/2.1/2/1.5", screen);
		Assert.Contains("EnergyMeter, EnergyCollectables, Energy,", screen);
		Assert.DoesNotContain("Fuel", screen);
		// Each vehicle takes its own upgrade counters, and the other vehicles are left out of the
		// scene.
		Run("MainMenu", "scooterUnlockedInt=1", "ScooterEngineUpgradeCounter=2", "ScooterSuspensionUpgradeCounter=3", "ScooterChassisUpgradeCounter=5");
		screen = Do(MissionMode, Scooter, Start, "frames 2");
		Assert.Contains("mass 500", screen);
		Assert.Contains("suspension 1.8", screen);
		Assert.Contains("engine torque 130", screen);
		Assert.Contains("FuelMeter, FuelCollectables, fuel,", screen);
		Assert.DoesNotContain("Energy", screen);
		Assert.DoesNotContain("MukundiCycle", screen);
		Assert.DoesNotContain("MukundiCar", screen);
		Run("MainMenu", "carUnlockedInt=1", "CarEngineUpgradeCounter=5", "CarSuspensionUpgradeCounter=1", "CarChassisUpgradeCounter=2");
		screen = Do(MissionMode, Car, Start, "frames 2");
		Assert.Contains("mass 1700", screen);
		Assert.Contains("suspension 1.1", screen);
		Assert.Contains("engine torque 350", screen);
	}

	[Fact]
	public void DrivingSetsTheBackWheelTorqueEngineRpmSoundDragAndGravity()
	{
		Story();
		// Holding the accelerator drives the back wheel with torque 2.73; letting go gives 0, and
		// a Horizontal axis of -1 gives -1.64.
		Assert.Contains("motor 2.73,", Do(Accelerate, "frames 2"));
		Assert.Contains("motor 0,", Do("release", "frames 2"));
		Assert.Contains("motor -1.64,", Do("key Horizontal -1", "frames 2"));
		string screen = Do("wheels 20", "move 10 0.5", "frames 1");
		// With the wheels at 20 rpm the engine reads 110 rpm and the sound pitch 0.22.
		Assert.Contains("engine rpm 110", screen);
		Assert.Contains("pitch 0.22", screen);
		Assert.Contains("drag 0.5 gravity 9.81", screen);
	}

	[Fact]
	public void AirRotationTurnsTheCycleOneWayAndTheScooterTheOther()
	{
		Story();
		// AddRelativeTorque adds torque over mass to the angular velocity on each call, so the
		// spin accumulates from frame to frame: 100, then 200.
		Assert.Contains("spin 100 ", Do("key Vertical 1", "frames 2"));
		Assert.Contains("spin 200 ", Do("key Vertical -1", "frames 1"));
		Run("VehicleSelection");
		// On the older selection screen 430 345 picks the scooter and 1420 855 starts it; its spin
		// goes the other way.
		Assert.Contains("spin -0.13 ", Do("click 430 345", "click 1420 855", "frames 2", "key Vertical 1", "frames 2"));
	}

	[Fact]
	public void CoinsAddToTheScoreWithTheCoinSoundAndGo()
	{
		Story();
		string screen = Do("touch Coin_10", "touch Coin_50", "touch Coin_100", "touch Coin_500");
		// The four coins add 10 + 50 + 100 + 500 = 660, each playing the coin clip once and
		// leaving the scene.
		Assert.Contains("Label \"660\"", screen);
		Assert.Contains("CoinCollectClip x4", screen);
		Assert.DoesNotContain("Coin_", screen);
		screen = Do("touch Energy");
		// Energy takes 500 of the 660 coins, leaving 160, refills the tank and leaves the scene.
		Assert.Contains("Label \"160\"", screen);
		Assert.Contains("flags: tank refilled", screen);
		Assert.DoesNotContain("Energy,", screen);
	}

	[Fact]
	public void AirTimeAddsCoinsAndDistanceCountsForward()
	{
		Story();
		Assert.Contains("Label \"10 m\"", Do("move 50 0.5", "frames 1"));
		string screen = Do("move 50 20", "frames 10");
		// Ten frames at height 20 award 25 for air time, which is also the whole score.
		Assert.Contains("Label \"AIR TIME + 25\"", screen);
		Assert.Contains("Label \"25\"", screen);
		// Moving back to x 0 leaves the distance at 10 m.
		Assert.Contains("Label \"10 m\"", Do("move 0 20", "frames 1"));
	}

	[Fact]
	public void StoryLevelTriggersShowTheNextLevelAndHideTheOneBefore()
	{
		Story();
		// A level's trigger adds the next level; the following trigger removes the level before
		// it.
		Assert.Contains("level_1, Level_1_Trigger, level_2,", Do("touch Level_1_Trigger"));
		string screen = Do("touch Level_2_Trigger");
		Assert.DoesNotContain("level_1", screen);
		Assert.Contains("level_2, Level_2_Trigger, level_3,", screen);
	}

	[Fact]
	public void FiftyCollectablesHandOnToTheNextCharacter()
	{
		Story();
		for (int i = 0; i < 49; i++)
			Do("touch biji_tea");
		// 49 touches leave Biji as the character; the fiftieth moves on to Kachua and marks Biji
		// collected.
		Assert.Contains("Collectables, Biji,", Do());
		string screen = Do("touch biji_tea");
		Assert.Contains("Kachua, kachua_samosa,", screen);
		Assert.DoesNotContain("Biji", screen);
		Assert.True(ObjectiveWindow.isBijiCollected);
		Assert.False(ObjectiveWindow.isKachuaCollected);
	}

	[Fact]
	public void PauseStopsTheGameUntilResumeAndOffersRestartAndQuit()
	{
		Story();
		string screen = Do(Pause, Accelerate, "frames 2");
		Assert.Contains("Button Resume", screen);
		// With time scale 0 Host.Frame runs no FixedUpdate, and the motor stays at 0 though the
		// accelerator is held.
		Assert.Contains("time scale 0, sound paused", screen);
		Assert.Contains("motor 0,", screen);
		screen = Do("release", Resume, Accelerate, "frames 2");
		Assert.Contains("time scale 1\n", screen);
		// After Resume the time scale is back to 1 and the same hold gives 2.73 again.
		Assert.Contains("motor 2.73,", screen);
		Do("release", "move 10 0.5", "frames 1", Pause);
		// Restart reloads the level, putting the cycle back at 0,0.5 after it was moved to x 10.
		Assert.Contains("MukundiCycle at 0,0.5", Do(Restart, "frames 2"));
		Assert.StartsWith("scene MainMenu", Do(Pause, Quit));
	}

	[Fact]
	public void FallingEndsTheGameWithItsMenu()
	{
		Story();
		string screen = Do("move 0 -150", "frames 1");
		// Dropping to y -150 ends the game: the GameOver box and Restart show, and Pause and the
		// repeat buttons go.
		Assert.Contains("Box GameOver", screen);
		Assert.Contains("Button Restart", screen);
		Assert.DoesNotContain("Button Pause", screen);
		Assert.DoesNotContain("RepeatButton", screen);
		screen = Do(Restart, "frames 2");
		Assert.Contains("Button Pause", screen);
		// GameOverMenu.Start clears the static flag when the reloaded scene starts.
		Assert.False(GameOverMenu.gameOver);
		Assert.StartsWith("scene MainMenu", Do("move 0 -150", "frames 1", Quit));
	}

	[Fact]
	public void LevelEndStoryEndIndumatiAndTheHelpScreen()
	{
		Story();
		string screen = Do(Accelerate, "frames 2", "touch Level_6_End_Trigger");
		// Touching the end trigger while accelerating sets the brake torque to 2.36.
		Assert.Contains("brake 2.36", screen);
		Assert.Contains("flags: story over, win sound", Do("release", "touch StoryLevelEndTrigger"));
		Do("touch Indumati");
		// One touch of Indumati sets DragValue to 500; a second, after a move, brings the body's
		// drag to 1.
		Assert.Equal(500, GameObject.FindGameObjectWithTag("Player").GetComponent<VehicleScript>().DragValue);
		Assert.Contains("drag 1 gravity", Do("touch Indumati", "move 5 0.5", "frames 1"));
		screen = Do("touch HelpScreen");
		Assert.Contains("help", screen);
		Assert.DoesNotContain("RepeatButton", screen);
		Assert.Equal(1, VehicleScript.ShowHelpScreenCounter);
		Assert.Contains("Texture HelpScreenTexture", screen);
		// 960, 896 is the middle of HelpScreenMenu's Ok button at 1920x1080; once it clears the
		// flag, the texture goes and driving works again.
		screen = Do("click 960 896", Accelerate, "frames 2");
		Assert.DoesNotContain("HelpScreenTexture", screen);
		Assert.Contains("RepeatButton AirACW", screen);
		Assert.Contains("motor 2.73", screen);
	}

	[Fact]
	public void GaugesFollowTheWheelsAndTheEngine()
	{
		Story();
		string screen = Do("wheels 100", "frames 2");
		Assert.Contains("Texture speedOMeterDial (1580,890,380,380)", screen);
		// With the wheels at 100 rpm the speedometer pointer turns 15.6, and the needles show -220
		// and -100.
		Assert.Contains("Texture speedOMeterPointer (1620,930,300,300) turned 15.6", screen);
		Assert.Contains("RPMNeedle turned -220", screen);
		Assert.Contains("Needle turned -100", screen);
		Assert.Contains("Stats at 1920,30.1", screen);
	}

	[Fact]
	public void TheMusicPlaysACoinSoundsOnceAndPauseGameSoundsMutes()
	{
		Story();
		string screen = Do("touch Coin_10", "frames 3");
		// After three frames the coin clip has still been played once, while the music plays at
		// pitch 1.
		Assert.Contains("sound SoundScript: BG_Music playing pitch 1, CoinCollectClip x1", screen);
		Assert.Contains("sound MukundiCycle: clip playing pitch", screen);
		// Setting the static directly mutes the music from the next frame.
		SoundScript.PauseGameSounds = true;
		Assert.Contains("sound SoundScript: BG_Music playing muted", Do("frames 1"));
	}

	[Fact]
	public void TheOlderSelectionScreenStartsTheVehicleShown()
	{
		Run("VehicleSelection");
		// 430 510 shows the car and 1420 855 starts it.
		Assert.Contains("Texture carImage", Do("click 430 510"));
		Assert.Contains("vehicle MukundiCar", Do("click 1420 855", "frames 2"));
	}
}
