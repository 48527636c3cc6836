// The rules, branches and error paths that the jobs rest on.
using UnityEngine;
using Xunit;

public class RuleTests : Play
{
	[Fact]
	public void UpgradePriceDoublesFromTheSecondLevelAndIsRefusedWhenShortOrAtMaximum()
	{
		Run("MainMenu", "Score=45000", "CycleGearUpgradeCounter=1", "CycleEnergyUpgradeCounter=5");
		// At gear level 1 the upgrade costs 20000.
		Assert.Contains("Label \"20000\" (916,", Do(MissionMode, CycleGear));
		string screen = Do(Yes);
		// Paying leaves 45000 - 20000 = 25000 and raises the gear to 2 / 5.
		Assert.Contains("Label \"25000\" (131,", screen);
		Assert.Contains("Label \"2 / 5\" (701,541,", screen);
		// At level 2 the price doubles to 40000, more than the 25000 left, so Yes brings the
		// not-enough-coins window and changes neither coins nor level.
		Assert.Contains("Label \"40000\" (916,", Do(CycleGear));
		screen = Do(Yes);
		Assert.Contains("Texture NotEnoughCoinsUpgrade", screen);
		Assert.Contains("Label \"25000\" (131,", screen);
		Assert.Contains("Label \"2 / 5\" (701,541,", screen);
		// Cancel closes it, and asking again shows the same 40000.
		Assert.DoesNotContain("NotEnoughCoins", Do(Cancel));
		Assert.Contains("Label \"40000\" (916,", Do(CycleGear));
		screen = Do(No, CycleEnergy);
		// The energy upgrade is already at 5, so the max-level notice replaces the question.
		Assert.Contains("Texture UpgradedMaxLevel", screen);
		Assert.DoesNotContain("DoUwannaUpgrade", screen);
		Assert.DoesNotContain("UpgradedMaxLevel", Do(Ok));
	}

	[Fact]
	public void UnlockingWithTooFewCoinsIsRefused()
	{
		Run("MainMenu", "Score=499999");
		// 499999 coins are refused for the scooter, and scooterUnlockedInt stays 0.
		string screen = Do(MissionMode, Scooter, Yes);
		Assert.Contains("Texture NotEnoughCoinsUnlock", screen);
		Assert.Contains("Label \"499999\"", screen);
		// After Cancel the scooter still asks to be unlocked.
		screen = Do(Cancel, Scooter);
		Assert.Contains("Texture DoUwannaUnlock", screen);
		Assert.Equal(0, MainMenu.scooterUnlockedInt);
	}

	[Fact]
	public void FuelRefillsOnlyAboveFiveHundredCoins()
	{
		Run("VehicleSelection");
		// 430 345 and 1420 855 start the scooter from the older selection screen; with exactly 500
		// coins the fuel can refills nothing and stays.
		string screen = Do("click 430 345", "click 1420 855", "frames 2", "touch Coin_500", "touch fuel");
		Assert.Contains("Label \"500\"", screen);
		Assert.Contains("fuel,", screen);
		Assert.DoesNotContain("tank refilled", screen);
		// At 510 the refill goes through, takes 500 and leaves 10.
		screen = Do("touch Coin_10", "touch fuel");
		Assert.Contains("Label \"10\"", screen);
		Assert.DoesNotContain("fuel,", screen);
		Assert.Contains("tank refilled", screen);
	}

	[Fact]
	public void AirTimeGrowsThroughItsBracketsAndEndsOnLanding()
	{
		Story();
		Do("move 0 20");
		// Held at height 20, 80 frames award 200, 90 the big bracket at 400, and 165 the insane
		// bracket at 3200.
		Assert.Contains("\"AIR TIME + 200\"", Do("frames 80"));
		Assert.Contains("\"BIG AIR TIME + 400\"", Do("frames 10"));
		Assert.Contains("\"INSANE AIR TIME + 3200\"", Do("frames 75"));
		// Landing clears the air time and its label.
		string screen = Do("move 0 0.5", "frames 1");
		Assert.Contains("air time 0, on the ground", screen);
		Assert.DoesNotContain("AIR TIME", screen);
		Run("VehicleSelection");
		// The car, picked at 430 510, counts air time, 25 after ten frames, but shows no label.
		screen = Do("click 430 510", "click 1420 855", "frames 2", "move 0 20", "frames 10");
		Assert.Contains("air time 25", screen);
		Assert.DoesNotContain("AIR TIME", screen);
	}

	[Fact]
	public void GearsShiftUpAtTheMaximumRpmAndDownAtTheMinimum()
	{
		Story();
		// Wheel rpm of 200 and 300 shift up to gears 2 and 3; 20 and then 10 shift down to 1 and
		// 0.
		Assert.Contains("gear 2 of", Do("wheels 200", "frames 2"));
		Assert.Contains("gear 3 of", Do("wheels 300", "frames 2"));
		Assert.Contains("gear 1 of", Do("wheels 20", "frames 2"));
		Assert.Contains("gear 0 of", Do("wheels 10", "frames 2"));
	}

	[Fact]
	public void LevelsProgressToTheLastInEitherMode()
	{
		Story();
		for (int n = 1; n <= 5; n++)
			Do("touch Level_" + n + "_Trigger");
		// The sixth story trigger leaves level_6 and its end trigger as the last level.
		Assert.Contains("StoryModeLevels, level_6, Level_6_Trigger, Level_6_End_Trigger,", Do("touch Level_6_Trigger"));
		Run();
		Do(MissionMode, Start, "frames 2");
		for (int n = 1; n <= 8; n++)
			Do("touch MissionModeLevel_0" + n + "_Trigger");
		// In mission mode the tenth level's trigger follows the ninth, and MissionModeLevel_10
		// then ends the list of levels.
		string screen = Do("touch MissionModeLevel_09_Trigger", "touch MissionModeLevel_10_Trigger");
		Assert.Contains("MissionModeLevels, MissionModeLevel_10, MissionModeLevel_10_Trigger, CarCamera", screen);
	}
}
