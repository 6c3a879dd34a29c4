using UnityEngine;

// The scenes' objects, built in code as the game's scenes hold them, with blank placeholder assets.
public static class Scenes {
	public static void Camera () {
		new GameObject ("Main Camera").AddComponent<Camera> ().transform.position = new Vector3 (0f, 0f, -10f);
	}

	public static MainMenu MainMenu () {
		Camera ();
		MainMenu menu = new GameObject ("MainMenu").AddComponent<MainMenu> ();
		menu.music = new AudioClip[4];
		for (int i = 0; i < menu.music.Length; i++) {
			menu.music [i] = new AudioClip { name = ((Age)i).ToString () };
		}
		menu.invImages = new Sprite[12];
		for (int i = 0; i < menu.invImages.Length; i++) {
			menu.invImages [i] = new Sprite { name = ((items)i).ToString () };
		}
		menu.font = new Font { name = "Font" };
		menu.titleTrack = new AudioClip { name = "Title" };
		return menu;
	}

	// A room: the camera, the FadeScreen, the Room, the player with its looks and, for the teen, the dark.
	public static T Room<T> (Age age) where T : PlayerCont, new () {
		Camera ();
		GameObject fade = new GameObject ("FadeScreen");
		fade.AddComponent<SpriteRenderer> ();
		fade.AddComponent<AlphaFade> ();
		new GameObject ("Room").AddComponent<Room> ();
		GameObject player = new GameObject ("Player");
		player.AddComponent<Rigidbody2D> ();
		player.AddComponent<BoxCollider2D> ();
		foreach (string look in age == Age.Child ? new[] { "Baby", "Childog" } : new[] { "Teen" }) {
			GameObject sprite = new GameObject (look);
			sprite.AddComponent<Animator> ();
			sprite.transform.parent = player.transform;
		}
		if (age == Age.Teen) {
			new GameObject ("nightmask");
			new GameObject ("torchmask");
		}
		T cont = player.AddComponent<T> ();
		cont.age = age;
		return cont;
	}

	// Something in a room that the player walks into, at x on the floor.
	public static T Thing<T> (string name, float x) where T : Component, new () {
		GameObject go = new GameObject (name);
		go.transform.position = new Vector3 (x, 0f, 0f);
		go.AddComponent<BoxCollider2D> ();
		go.AddComponent<AudioSource> ();
		return go.AddComponent<T> ();
	}
}
