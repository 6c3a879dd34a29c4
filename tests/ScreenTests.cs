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
		Host.Press ("Interact");
		Run (dt);
		Assert.Same (menu.font, GameController.font);
		Assert.Equal (menu.music, GameController.ageAudio.Values);
		Assert.Equal (menu.invImages, GameController.invImages.Values);
		Assert.Equal ("Intro", Application.loadedLevelName);
	}
}
