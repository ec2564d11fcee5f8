/*
 * Checks the car showroom: cycling through cars both ways with wrap-around, the lock overlay and
 * the saved ratings, and Play's lock rule. It also covers the back buttons, tuning parts, the
 * turntable and the lock log. Shown reads the one active car and fails if none or several are
 * active.
 */
using System.Linq;
using MadLevelManager;
using UnityEngine;
using Xunit;

public class ShowroomTests : SceneTest
{
	static string Shown(GameObject[] cars) { return cars.Single(c => c.activeSelf).name; }

	[Fact]
	public void RightAndLeftWrapWithLockOverlayAndRatings()
	{
		// With levels 1 to 9 unlocked, audi shows without the overlay while doblo and eldorado
		// still show it.
		for (int i = 1; i <= 9; i++)
			MadLevelProfile.SetLocked("Level " + i, false);
		CarSelectionRightButton room = Add<CarSelectionRightButton>("buttons");
		room.carlist = Cars();
		room.locked = new GameObject("locked");
		Send(room, "Start");
		Assert.Equal("sahin", Shown(room.carlist));
		// Start saves the shown car's ratings; sahin's speed is 21.
		Assert.Equal(21, PlayerPrefs.GetInt("Speed"));

		room.RightButtonCarSelect();
		Assert.Equal("audi", Shown(room.carlist));
		Assert.False(room.locked.activeSelf);
		room.RightButtonCarSelect();
		Assert.Equal("doblo", Shown(room.carlist));
		Assert.True(room.locked.activeSelf);
		Assert.Equal(new[] { 72, 63, 56 }, new[] { "Speed", "Braking", "Handling" }.Select(PlayerPrefs.GetInt));

		room.LeftButtonCarSelect();
		room.LeftButtonCarSelect();
		// From doblo, three lefts go to audi, then sahin, then wrap to eldorado.
		room.LeftButtonCarSelect();
		Assert.Equal("eldorado", Shown(room.carlist));
		Assert.True(room.locked.activeSelf);
		Assert.Equal(new[] { 42, 73, 46 }, new[] { "Speed", "Braking", "Handling" }.Select(PlayerPrefs.GetInt));
		// Right from the last car wraps to the first.
		room.RightButtonCarSelect();
		Assert.Equal("sahin", Shown(room.carlist));

		room.backButton();
		// Back loads by index, so the loaded name reads empty and the index reads 0.
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void SimpleShowroomRightAndLeftWrap()
	{
		CarSelectionButtons room = Add<CarSelectionButtons>("buttons");
		room.carlist = Cars();
		// All cars start hidden, so Start must show the first one itself.
		foreach (GameObject c in room.carlist)
			c.SetActive(false);
		Send(room, "Start");
		Assert.Equal("sahin", Shown(room.carlist));
		room.RightButtonCarSelect();
		Assert.Equal("audi", Shown(room.carlist));
		room.LeftButtonCarSelect();
		room.LeftButtonCarSelect();
		Assert.Equal("eldorado", Shown(room.carlist));
		room.RightButtonCarSelect();
		Assert.Equal("sahin", Shown(room.carlist));
	}

	[Fact]
	public void PlaySavesTheShownCarUnlessLocked()
	{
		CarSelectionMenuButtons menu = Add<CarSelectionMenuButtons>("buttons");
		menu.cars = Cars();
		menu.locked = new GameObject("locked");
		foreach (GameObject c in menu.cars)
			c.SetActive(c.name == "doblo");
		menu.PlayButton();
		Assert.Equal("", PlayerPrefs.GetString("car"));
		Assert.Equal("test", Application.loadedLevelName);

		menu.locked.SetActive(false);
		menu.PlayButton();
		Assert.Equal("doblo", PlayerPrefs.GetString("car"));
		Assert.Equal("LevelSelection", Application.loadedLevelName);
		menu.backButton();
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void LevelSelectionBackLoadsTheShowroom()
	{
		Add<LevelSelectionButtons>("buttons").backButton();
		Assert.Equal("CarSelectionScene", Application.loadedLevelName);
	}

	[Fact]
	public void TuningShowsOnlyTheChosenPartOfEachSlot()
	{
		TuningScript tuning = Add<TuningScript>("car");
		GameObject[][] slots = Enumerable.Range(0, 4).Select(s => new[] { new GameObject("a"), new GameObject("b") }).ToArray();
		tuning.kanat = slots[0];
		tuning.onTampon = slots[1];
		tuning.arkaTampon = slots[2];
		tuning.yanPanel = slots[3];
		Send(tuning, "Start");
		Assert.All(slots.SelectMany(s => s), p => Assert.False(p.activeSelf));
		// The wing slot shows part 1, the front bumper shows nothing at -1, and the rear bumper
		// keeps index 0 and shows its first part.
		tuning.i_kanat = 1;
		tuning.i_onTampon = -1;
		Send(tuning, "Update");
		Assert.Equal(new[] { false, true }, slots[0].Select(p => p.activeSelf));
		Assert.Equal(new[] { true, false }, slots[2].Select(p => p.activeSelf));
		Assert.All(slots[1], p => Assert.False(p.activeSelf));
	}

	[Fact]
	public void ShowroomObjectTurnsBySpeedEachFixedStep()
	{
		RotateObject turn = Add<RotateObject>("car");
		turn.speed = 2;
		Send(turn, "FixedUpdate", "FixedUpdate");
		Assert.Equal(4, turn.transform.eulerAngles.y);
	}

	[Fact]
	public void LockLogNamesLevels3To5()
	{
		MadLevelProfile.SetLocked("Level 4", false);
		Send(Add<LockScript>("lock"), "Start");
		// The log covers levels 3, 4 and 5 in order, and only Level 4 is unlocked.
		Assert.Equal("locked:True\nlocked:False\nlocked:True\n", log.ToString().Replace("\r", ""));
	}
}
