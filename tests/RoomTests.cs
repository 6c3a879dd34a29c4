using System.Linq;
using UnityEngine;
using Xunit;

public class RoomTests : Play {
	static Renderer FadeScreen () {
		return GameObject.Find ("FadeScreen").GetComponent<Renderer> ();
	}

	static ItemTaken Item (items item, float x) {
		ItemTaken thing = Scenes.Thing<ItemTaken> (item.ToString (), x);
		thing.item = item;
		thing.description = "Your " + item;
		return thing;
	}

	static SpriteRenderer[] Icons () {
		return Object.FindObjectsOfType<SpriteRenderer> ().Where (s => s.sortingLayerName == "Inventory").ToArray ();
	}

	[Fact]
	public void EnteringARoomPlacesThePlayerAndFadesIn () {
		GameController.roomStart = 2f;
		PlayerCont player = Room (Age.Child);
		FadeScreen ().material.color = new Color (0f, 0f, 0f, 0f);
		Host.Frame (0f);
		Assert.Equal (2f, player.transform.position.x);
		Assert.Equal (-1f, player.transform.localScale.x);
		Assert.Equal (1f, FadeScreen ().material.color.a);
		Run (1f);
		Assert.InRange (FadeScreen ().material.color.a, 0f, 0.15f);
	}

	[Fact]
	public void ArrowsWalkThePlayer () {
		Transform player = Room (Age.Child).transform;
		Animator anim = GameObject.Find ("Baby").GetComponent<Animator> ();
		Host.Press ("Right");
		Run (1f);
		Assert.Equal (-3f, player.position.x, 3);
		Assert.True (anim.GetBool ("walk") && player.localScale.x == 1f);
		Host.Release ("Right");
		Run (1f);
		Assert.Equal (-3f, player.position.x, 3);
		Assert.False (anim.GetBool ("walk"));
		Hold ("Left", 1f);
		Assert.Equal (-6f, player.position.x, 3);
		Assert.Equal (-1f, player.localScale.x);
	}

	[Fact]
	public void RoomMessageDarkensTheScreenShowsItsTextThenClears () {
		Room (Age.Child);
		Run (1f);
		GameObject.Find ("Room").SendMessage ("ShowMessage", "Hello");
		Run (0.5f);
		Assert.Empty (Shown ());
		Assert.InRange (FadeScreen ().material.color.a, 0.4f, 0.7f);
		Run (0.6f);
		Assert.Equal (new[] { "Hello" }, Shown ());
		Assert.InRange (FadeScreen ().material.color.a, 0.85f, 1f);
		Run (3f);
		Assert.Empty (Shown ());
		Run (1.1f);
		Assert.InRange (FadeScreen ().material.color.a, 0f, 0.15f);
	}

	[Fact]
	public void WalkingIntoAnItemAndInteractingTakesIt () {
		Enter (Age.Child, () => {
			Room (Age.Child);
			Item (items.Ducky, -4.5f);
			Item (items.Rattle, -3f);
		});
		Reach ();
		Assert.Equal ("Your Ducky", Host.labels.Single ().text);
		Assert.Equal (Screen.height - 40f, Host.labels.Single ().rect.y);
		Interact ();
		Assert.Equal (new[] { items.Ducky }, GameController.inventory);
		Assert.Null (GameObject.Find ("Ducky"));
		Assert.Empty (Shown ());
		SpriteRenderer icon = Icons ().Single ();
		Assert.Same (GameController.invImages [items.Ducky], icon.sprite);
		Assert.Equal (-6.667f, icon.transform.position.x, 3);
		Assert.Equal (5f, icon.transform.position.y, 3);

		Reach ();
		Assert.Equal (new[] { "Your Rattle" }, Shown ());
		Hold ("Left", 0.5f);
		Assert.Empty (Shown ());
		Reach ();
		Interact ();
		Assert.Equal (-5.267f, Icons () [1].transform.position.x, 3);

		Load ("Room");
		Run (dt);
		Assert.Null (GameObject.Find ("Ducky") ?? GameObject.Find ("Rattle"));
		Assert.Equal (2, Icons ().Length);
		Assert.Equal (-5.267f, Icons () [1].transform.position.x, 3);
	}

	[Fact]
	public void SlippersAreWornToSneakOut () {
		Enter (Age.Teen, () => {
			Room (Age.Teen);
			Item (items.Slippers, -4.5f);
		});
		Reach ();
		Interact ();
		Run (1f);
		Assert.Equal (new[] { "You put your slippers on to quietly sneak out." }, Shown ());
		Assert.Equal (1f, GameObject.Find ("Teen").GetComponent<Animator> ().GetFloat ("boots"));
	}

	[Fact]
	public void OpenDoorLeadsOnAfterTheScreenDarkens () {
		Room (Age.Child);
		Door door = Thing<Door> ("Door");
		door.exit = RoomName.Kitchen;
		door.otherRoomStart = 4f;
		Reach ();
		Assert.Equal (new[] { "Exit to ..." }, Shown ());
		Assert.Equal (4f, GameController.roomStart);
		Hold ("Left", 0.5f);
		Assert.Empty (Shown ());
		Reach ();
		Interact ();
		Run (0.5f);
		Assert.Null (Application.loadedLevelName);
		Assert.InRange (FadeScreen ().material.color.a, 0.5f, 1f);
		Run (0.5f);
		Assert.Equal ("ChildKitchen", Application.loadedLevelName);
	}

	[Fact]
	public void LandingDoorIsLockedUntilTheChildHasTheDog () {
		Enter (Age.Child, () => {
			Room (Age.Child);
			Thing<DoorChildLanding> ("Door").locked = true;
		});
		Reach ();
		Assert.Equal (new[] { "This door is locked." }, Shown ());
		Interact ();
		Run (2f);
		Assert.Equal ("Room", Application.loadedLevelName);

		GameController.hasDog = true;
		Load ("Room");
		Reach ();
		Assert.Equal (new[] { "Exit to ..." }, Shown ());
	}
}
