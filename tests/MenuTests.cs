/*
 * Drives the car-choice menu through clicks at fixed screen points and keys. It checks the labels
 * and buttons drawn, the handling set for the player car, each preview model's scale, purchases
 * paid in stars and the files saved. Save writes a save file before the menu loads or between
 * frames, and Saved reads one back, both in the per-case Saving folder.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	/// <summary>
	/// Screen points of the next-car, previous-car, buy and continue buttons.
	/// </summary>
	const string Plus = "click 50 75", Minus = "click 50 225", Buy = "click 300 100", Next = "click 400 300";

	[Fact]
	public void BrowsingShowsEachCarAndSetsItsHandling ()
	{
		// One step up from car 0 shows car 1, sets throttle 0.89 and steer 0.8, and leaves only
		// its preview model visible.
		string screen = Run ("load menu2", "frames 1", Plus, "frames 1");
		Assert.Contains ("Label (30,180,100,100) Bad Boy", screen);
		Assert.Contains ("Label (30,100,100,100) Vel 270Km/h", screen);
		Assert.Contains ("Label (30,140,100,100) Potencia 300 Cv", screen);
		Assert.Equal (0.89f, PlayerCar_Script.ThrottleFactor);
		Assert.Equal (0.8f, PlayerCar_Script.SteerScale);
		Assert.Equal (new Vector3 (1.2f, 1.1f, 1.1f), Get<Transform> ("destroyer1").localScale);
		Assert.Equal (Vector3.zero, Get<Transform> ("destroyer").localScale);
		Assert.Equal (1, Get<Transform> ("destroywheel").localScale.x);
		// Car 2's model scales to 4 and the wheel model is hidden.
		Run (Plus, "frames 1");
		Assert.Equal (4, Get<Transform> ("destroyer2").localScale.x);
		Assert.Equal (0, Get<Transform> ("destroywheel").localScale.x);
	}

	[Fact]
	public void PlusAndMinusWrapAroundTheNineCars ()
	{
		// Minus from car 0 wraps to car 8, and Plus from 8 wraps back to 0.
		Assert.Contains ("Speed", Run ("load menu2", "frames 1", Minus, "frames 1"));
		Assert.Equal (8, dificulta.SelectedCar);
		Assert.Contains ("Party", Run (Plus, "frames 1"));
		Assert.Equal (0, dificulta.SelectedCar);
	}

	[Fact]
	public void BuyingACarPaysItsPriceInStars ()
	{
		// Ten stars are saved before loading, and car 2 shows a price of 5.
		Save ("Estre.txt", "10");
		Run ("load menu2", "frames 1", Plus);
		Assert.Contains ("Button (200,50,200,150) 5 COMPRAR", Run (Plus));
		Run (Buy);
		string owned = Run ("frames 1");
		Assert.Contains ("siguiente", owned);
		Assert.DoesNotContain ("COMPRAR", owned);
		// After buying, car holds 2, car2 holds 10, and the stars drop from 10 to 5.
		Assert.Equal ("2", Saved ("car"));
		Assert.Equal ("10", Saved ("car2"));
		Assert.Equal ("5", Saved ("Estre.txt"));
	}

	[Fact]
	public void APurchaseIsRefusedWithTooFewStarsOrForAnOwnedCar ()
	{
		// With 4 stars, buying car 2 changes nothing. Once car1 holds 9, car 1 counts as owned, so
		// buying it changes nothing and continue shows.
		Save ("Estre.txt", "4");
		Run ("load menu2", "frames 1", Plus, Plus, "frames 1", Buy, "frames 1");
		Assert.Equal ("0", Saved ("car2"));
		Assert.Equal ("4", Saved ("Estre.txt"));
		Save ("car1", "9");
		string screen = Run (Minus, "frames 1", Buy, "frames 1");
		Assert.Equal ("4", Saved ("Estre.txt"));
		Assert.Equal ("0", Saved ("car"));
		Assert.Contains ("Button (265,270,230,60) siguiente", screen);
	}

	[Fact]
	public void ContinueAsksForTheNextMenuAndShowsLoading ()
	{
		Assert.Contains ("Button (265,270,230,60) siguiente", Run ("load menu2", "frames 1"));
		Assert.Contains ("level menu3", Run (Next));
		Assert.Contains ("CARGANDO...", Run ("frames 1"));
	}

	[Fact]
	public void CarsThreeAndSixUnlockWithTheSeries ()
	{
		// Car 3 shows Campeonatos and no continue until serie.txt holds 1, and car 6 needs 2.
		// Going back to car 3 with 2 saved still shows continue.
		Run ("load menu2", "frames 1", Plus, Plus, Plus);
		Assert.Contains ("Button (200,50,200,150) Campeonatos", Run ("frames 1"));
		Assert.DoesNotContain ("siguiente", Run ("frames 1"));
		Save ("serie.txt", "1");
		Assert.Contains ("siguiente", Run ("frames 2"));
		Run (Plus, Plus, Plus, "frames 1");
		Assert.Contains ("Campeonatos", Run ("frames 1"));
		Save ("serie.txt", "2");
		Assert.Contains ("siguiente", Run ("frames 2"));
		Run (Minus, Minus, Minus);
		Assert.Contains ("siguiente", Run ("frames 1"));
	}

	[Fact]
	public void DifficultyButtonsSetTheRunnersDelay ()
	{
		// The button at (350, 25) sets difficulty 2, which keeps the runner near the first
		// waypoint at 9.5 s, and (250, 25) sets 1.
		Run ("load menu2", "frames 1", "click 350 25");
		Assert.Equal (2, AIController.dificultad);
		Run ("load race", "wait 9.5");
		Assert.True (Vector3.Distance (Get<Transform> ("AIRunner").position, Get<Transform> ("Waypoints/Waypoint0").position) < 1);
		Run ("load menu2", "frames 1", "click 350 25", "click 250 25");
		Assert.Equal (1, AIController.dificultad);
	}

	[Fact]
	public void BackAndEscapeAskForTheMainMenu ()
	{
		// The newline pins the request to menu, so menu2 and menu3 do not match.
		Assert.Contains ("level menu\n", Run ("load menu2", "frames 1", "click 150 300"));
		Assert.Contains ("level menu\n", Run ("load menu2", "frames 1", "key Escape"));
	}

	[Fact]
	public void TheStarCountIsTheSavedOne ()
	{
		// Only the first line of Estre.txt is shown as the star count.
		Save ("Estre.txt", "7\n3");
		Assert.Contains ("Label (108,10,100,50) 7 Estrellas", Run ("load menu2", "frames 1"));
	}

	[Fact]
	public void ReadwriteWritesAndLogsItsTwoLines ()
	{
		// Key r writes the two lines to testWrite.txt in the save root, and key f logs each of
		// them.
		Run ("load menu2", "key r");
		Assert.Equal ("Line to write\nAnother Line\n", System.IO.File.ReadAllText (dir + "/testWrite.txt").Replace ("\r", ""));
		string screen = Run ("key f");
		Assert.Contains ("log line=Line to write", screen);
		Assert.Contains ("log line=Another Line", screen);
	}
}
