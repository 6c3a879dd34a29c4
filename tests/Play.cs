using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Plays the game as its host does: a fresh engine and game state, MainMenu's assets, then frames and buttons.
public abstract class Play {
	protected const float dt = 0.1f;
	protected static float played;

	protected Play () {
		Host.Reset ();
		GameController.inventory.Clear ();
		GameController.hasMakeup = GameController.hasSneaked = GameController.hasUnlockedTeenGardenDoor = false;
		GameController.hasDog = GameController.hasDogFood = GameController.brokenVase = false;
		GameController.roomStart = -6f;
		Scenes.MainMenu ();
		Interact ();
		Host.Reset ();
	}

	protected static void Run (float seconds) {
		for (int i = 0; i < (int)(seconds / dt + 0.5f); i++) {
			Host.Frame (dt);
			played += dt;
		}
	}

	protected static void Hold (string button, float seconds) {
		Host.Press (button);
		Run (seconds);
		Host.Release (button);
		Run (dt);
	}

	protected static void Interact () {
		Hold ("Interact", dt);
	}

	// Walks the player from the left of the room to what stands at x -4.5.
	protected static void Reach () {
		Hold ("Right", 0.5f);
	}

	protected static void Load (string level) {
		Application.LoadLevel (level);
		Run (dt);
	}

	protected static string[] Shown () {
		return Host.labels.Select (l => l.text).ToArray ();
	}

	protected static void StartAge (Age age) {
		ShowTxtStartAge intro = new GameObject ().AddComponent<ShowTxtStartAge> ();
		intro.ageToStart = age;
		intro.textToShow = new TextAsset { text = age.ToString () };
		Interact ();
	}

	// Starts the age from its intro, then enters from the left the room that build makes, as the level "Room".
	protected static void Enter (Age age, System.Action build) {
		StartAge (age);
		played = 0f;
		Host.AddScene ("Room", build);
		GameController.roomStart = -6f;
		Load ("Room");
	}

	protected static void Enter<T> (Age age, string name) where T : Component, new () {
		Enter (age, () => {
			Room (age);
			Thing<T> (name);
		});
	}

	protected static PlayerCont Room (Age age) {
		return Scenes.Room<PlayerCont> (age);
	}

	protected static T Thing<T> (string name) where T : Component, new () {
		return Scenes.Thing<T> (name, -4.5f);
	}

	// The age's clock, run out a second a frame after a 20 s penalty, ends the age when the penalty says.
	protected static void AssertPenalised (Age age) {
		float left = (age == Age.Child ? 300f : 240f) - 20f - played;
		int seconds = 0;
		for (; !Application.loadedLevelName.StartsWith ("Ended") && seconds < 400; seconds++) {
			Host.Frame (1f);
		}
		Assert.InRange (seconds, left - 1.5f, left + 1.5f);
	}
}
