using System;
using System.Linq;
using UnityEngine;

// Does the host's part that Unity does: registers the opening's scenes, loads the title and plays as a person would.
public static class Example {
	const float deltaTime = 0.1f;
	const string duckyText = "Your rubber ducky. Space to pick it up.";

	public static void Main () {
		Host.AddScene ("MainMenu", () => Scenes.MainMenu ());
		Host.AddScene ("Intro", () => {
			Scenes.Camera ();
			ShowTxtStartAge intro = new GameObject ("Intro").AddComponent<ShowTxtStartAge> ();
			intro.ageToStart = Age.Child;
			intro.textToShow = new TextAsset { text = "You are little again.\nFind the Ducky, the Rattle and the Flower before time runs out." };
		});
		Host.AddScene ("ChildLandingDn", () => {
			Scenes.Room<PlayerCont> (Age.Child);
			ItemTaken ducky = Scenes.Thing<ItemTaken> ("Ducky", -3f);
			ducky.item = items.Ducky;
			ducky.description = duckyText;
		});

		Application.LoadLevel ("MainMenu");
		Host.Frame (deltaTime);
		Host.Frame (deltaTime);
		Show ("The title");
		Press ("Interact on the title", "Interact");
		Press ("Interact on the intro text", "Interact");
		Host.Press ("Right");
		for (int i = 0; i < 100 && !Host.labels.Any (l => l.text == duckyText); i++) {
			Host.Frame (deltaTime);
		}
		Show ("Hold Right until the Ducky's description shows");
		Host.Release ("Right");
		Host.Frame (deltaTime);
		Show ("Let go of Right");
		Press ("Interact", "Interact");
	}

	static void Press (string heading, string button) {
		Host.Press (button);
		Host.Frame (deltaTime);
		Host.Release (button);
		Host.Frame (deltaTime);
		Show (heading);
	}

	static void Show (string heading) {
		Console.WriteLine ("== " + heading);
		Console.WriteLine ("level: " + Application.loadedLevelName);
		foreach (var label in Host.labels) {
			Console.WriteLine ("label: " + label.text.Replace ("\n", " / "));
		}
		PlayerCont player = UnityEngine.Object.FindObjectOfType<PlayerCont> ();
		if (player) {
			Console.WriteLine ("player x: " + player.transform.position.x);
		}
		Console.WriteLine ("inventory: " + string.Join (", ", GameController.inventory));
	}
}
