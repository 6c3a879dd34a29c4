/*
 * Drives the title screen, a text screen and the start, timeout and win of each age through the
 * Play base class. Each test then checks the shown text, the music source, the loaded level name
 * and the inventory held on GameController. Time is advanced in simulated steps with Run.
 */
using UnityEngine;
using Xunit;

public class ScreenTests : Play {
	[Fact]
	public void TitleScreenPlaysItsTrackAndStartsTheIntro () {
		MainMenu menu = Scenes.MainMenu ();
		Run (dt);
		Assert.Equal (new[] { "These Walls That Surround Me", "Left and right arrow keys to move\nSpace to interact\n\nSpace to start" }, Shown ());
		AudioSource music = GameController.instance.audio;
		Assert.True (music.clip == menu.titleTrack && music.isPlaying);
		// Pressing Interact must copy the menu's font, per-age music and inventory images into
		// GameController before the Intro level is reached.
		Host.Press ("Interact");
		Run (dt);
		Assert.Same (menu.font, GameController.font);
		Assert.Equal (menu.music, GameController.ageAudio.Values);
		Assert.Equal (menu.invImages, GameController.invImages.Values);
		Assert.Equal ("Intro", Application.loadedLevelName);
	}

	[Fact]
	public void TextScreenShowsItsTextAndLoadsItsLevel () {
		ShowTxtLoad text = new GameObject ().AddComponent<ShowTxtLoad> ();
		text.textToShow = new TextAsset { text = "Years go by." };
		text.levelToLoad = "Intro";
		Run (dt);
		Assert.Equal (new[] { "Years go by." }, Shown ());
		Interact ();
		Assert.Equal ("Intro", Application.loadedLevelName);
	}

	[Theory]
	[InlineData (Age.Child, "ChildLandingDn", -6f)]
	[InlineData (Age.Teen, "TeenBedroom", 6f)]
	public void StartingAnAgePlaysItsMusicInItsFirstRoom (Age age, string level, float roomStart) {
		StartAge (age);
		AudioSource music = GameController.instance.audio;
		Assert.True (music.clip == GameController.ageAudio [age] && music.isPlaying);
		Assert.Equal (level, Application.loadedLevelName);
		Assert.Equal (roomStart, GameController.roomStart);
	}

	[Fact]
	public void RunningOutOfTimeEndsTheAge () {
		StartAge (Age.Child);
		GameController.inventory.Add (items.Ducky);
		// The child age has not ended at 298 s but has by 301 s, and ending it empties the
		// inventory.
		Run (298f);
		Assert.Equal ("ChildLandingDn", Application.loadedLevelName);
		Run (3f);
		Assert.Equal ("EndedChild", Application.loadedLevelName);
		Assert.Empty (GameController.inventory);

		StartAge (Age.Teen);
		// After Penalty (20f) the teen age ends between 218 s and 221 s.
		GameController.instance.Penalty (20f);
		Run (218f);
		Assert.Equal ("TeenBedroom", Application.loadedLevelName);
		Run (3f);
		Assert.Equal ("EndedTeen", Application.loadedLevelName);
	}

	[Fact]
	public void HoldingTheThreeToysWinsTheChildAge () {
		StartAge (Age.Child);
		GameController.instance.SendMessage ("PickItem", items.Ducky);
		GameController.instance.SendMessage ("PickItem", items.Rattle);
		Run (dt);
		Assert.Equal ("ChildLandingDn", Application.loadedLevelName);
		GameController.instance.SendMessage ("PickItem", items.Flower);
		Run (dt);
		Assert.Equal ("WonChild", Application.loadedLevelName);
		Assert.Empty (GameController.inventory);
		// Once the child age is won, running past the 298 to 301 s window leaves the WonChild
		// level in place.
		Run (301f);
		Assert.Equal ("WonChild", Application.loadedLevelName);
	}
}
