using UnityEngine;
using Xunit;

public class ChildTests : Play {
	[Fact]
	public void FedDogComesToCarryTheChild () {
		Enter (Age.Child, () => {
			Room (Age.Child);
			Thing<DogFood> ("DogFood");
			KitchenDog dog = Scenes.Thing<KitchenDog> ("Dog", -9f);
			dog.gameObject.AddComponent<Animator> ();
			dog.target = new GameObject ("Bowl").transform;
			dog.target.position = new Vector3 (-4.5f, 0f, 0f);
		});
		Transform dog = GameObject.Find ("Dog").transform;
		Reach ();
		Interact ();
		Assert.True (GameController.hasDogFood);
		Run (2f);
		Assert.Equal (-6.8f, dog.position.x, 1);
		Run (2f);
		Assert.True (dog.GetComponent<Animator> ().GetBool ("lick"));
		Assert.False (GameController.hasDog);
		Run (1f);
		Assert.True (GameController.hasDog);
		Assert.Null (GameObject.Find ("Dog") ?? GameObject.Find ("Baby"));
		Assert.NotNull (GameObject.Find ("Childog"));

		Load ("Room");
		Assert.NotNull (GameObject.Find ("DogFood").GetComponent<Collider2D> ());
		Run (dt);
		Assert.Null (GameObject.Find ("DogFood").GetComponent<Collider2D> ());
	}

	[Fact]
	public void VaseBreaksOnlyFromTheDogsBack () {
		Enter (Age.Child, () => {
			Room (Age.Child);
			Transform vase = Thing<Vase> ("Vase").transform;
			new GameObject ("Whole").transform.parent = vase;
			new GameObject ("Pieces").transform.parent = vase;
		});
		Reach ();
		Interact ();
		Run (1f);
		Assert.Equal (new[] { "The vase is too high up." }, Shown ());

		GameController.hasDog = true;
		Load ("Room");
		Reach ();
		Interact ();
		Assert.True (GameController.brokenVase && GameController.inventory.Contains (items.Remote));
		Assert.False (GameObject.Find ("Vase").GetComponent<Collider2D> ().enabled);

		Load ("Room");
		Run (dt);
		Assert.Null (GameObject.Find ("Whole"));
		Assert.NotNull (GameObject.Find ("Pieces"));
	}

	[Fact]
	public void TelevisionTakesTheChildsTimeOnceTheRemoteIsFound () {
		Enter<TV> (Age.Child, "TV");
		Reach ();
		Interact ();
		Run (1.5f);
		Assert.Contains ("You cannot reach the TV.\nIf only you knew where your parents hid that box with buttons.", Shown ());
		Run (4f);
		Assert.Equal ("Room", Application.loadedLevelName);

		GameController.inventory.Add (items.Remote);
		GameController.hasDog = true;
		Load ("Room");
		Reach ();
		Interact ();
		Run (4f);
		Assert.Equal ("ChildLandingDn", Application.loadedLevelName);
		Assert.True (GameController.inventory.Count == 0 && !GameController.hasDog);
		AssertPenalised (Age.Child);
	}

	[Fact]
	public void ParentsMobileCallsWelfare () {
		Enter<HandbagChild> (Age.Child, "Handbag");
		GameController.inventory.Add (items.Ducky);
		Reach ();
		Interact ();
		Run (4f);
		Assert.Equal ("ChildLandingDn", Application.loadedLevelName);
		Assert.Empty (GameController.inventory);
		AssertPenalised (Age.Child);
	}

	[Fact]
	public void PooSendsTheChildToTheToiletUntilTheDuckyIsHeld () {
		Enter<Poo> (Age.Child, "Poo");
		Reach ();
		Interact ();
		Run (4f);
		Assert.Equal ("ChildToilet", Application.loadedLevelName);
		Assert.Equal (5f, GameController.roomStart);

		GameController.inventory.Add (items.Ducky);
		Load ("Room");
		Run (dt);
		Assert.Null (GameObject.Find ("Poo"));
	}

	[Fact]
	public void BeeStingsAndSendsTheChildBackToTheEntrance () {
		Enter<Bee> (Age.Child, "Bee");
		Transform player = GameObject.Find ("Player").transform;
		Host.Press ("Right");
		Run (1.5f);
		Assert.InRange (player.position.x, -5.5f, -5f);
		Assert.Contains ("Ouch!! Bad bee!", Shown ());
		Run (3f);
		Assert.Equal ("ChildEntrance", Application.loadedLevelName);
		AssertPenalised (Age.Child);
	}

	[Fact]
	public void FallingThingsFallAndHitTheChild () {
		Enter (Age.Child, () => {
			Room (Age.Child);
			ChildFalling knives = Thing<ChildFalling> ("Knives");
			knives.transform.position = new Vector3 (-4.5f, 2.5f, 0f);
			knives.fallDist = 1.8f;
		});
		Transform knives = GameObject.Find ("Knives").transform;
		GameController.hasDog = true;
		Run (2f);
		Assert.Equal (2.5f, knives.position.y);
		Run (0.6f);
		Assert.Equal (0.5f, knives.position.y, 3);
		Run (0.1f);
		Assert.Equal (2.5f, knives.position.y);

		Reach ();
		Run (5f);
		Assert.Equal ("ChildLiving", Application.loadedLevelName);
		Assert.False (GameController.hasDog);
	}

	[Fact]
	public void EyesUnderTheBedScareTheChildBack () {
		Enter<Eyes> (Age.Child, "Eyes");
		GameController.inventory.Add (items.Rattle);
		Reach ();
		Run (4f);
		Assert.Equal ("ChildLandingUp", Application.loadedLevelName);
		Assert.Empty (GameController.inventory);
	}

	[Fact]
	public void WatchingDogFacesThePlayer () {
		Room (Age.Child);
		Transform dog = new GameObject ("Dog").AddComponent<DogStationary> ().transform;
		Run (dt);
		Assert.Equal (1f, dog.localScale.x);
		Hold ("Right", 3f);
		Assert.Equal (-1f, dog.localScale.x);
	}

	[Fact]
	public void ChildComesIntoTheGardenWithoutTheDog () {
		GameController.hasDog = true;
		Scenes.Room<PlayerContGarden> (Age.Child);
		Run (dt);
		Assert.False (GameController.hasDog);
		Assert.NotNull (GameObject.Find ("Baby"));
		Assert.Null (GameObject.Find ("Childog"));
	}
}
