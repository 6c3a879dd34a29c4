/*
 * Exercises the interactive objects of the teen age by entering a room with one object and
 * reaching it with Reach. After timed runs, each test checks the shown messages, inventory, flags
 * and loaded level. Several tests change inventory or flags and reload the room with Load, so the
 * same object is checked first in its blocked state and then in its allowed state. Outcomes that
 * ground the teen load TeenBedroom and are checked with AssertPenalised.
 */
using UnityEngine;
using Xunit;

public class TeenTests : Play {
	[Fact]
	public void FrontDoorNeedsTheKeyThenMakeupAndBoots () {
		// The door is forced locked and pointed at the garden so the test starts from the state
		// that needs the key.
		Enter (Age.Teen, () => {
			Room (Age.Teen);
			DoorTeenGarden door = Thing<DoorTeenGarden> ("Door");
			door.locked = true;
			door.exit = RoomName.Garden;
		});
		Reach ();
		Assert.Equal (new[] { "This door is locked." }, Shown ());

		GameController.instance.SendMessage ("PickItem", items.Key);
		Load ("Room");
		Reach ();
		Run (1f);
		// Using the key both shows the unlock message and removes the key from the inventory.
		Assert.Equal (new[] { "You use the key to unlock the front door." }, Shown ());
		Assert.Empty (GameController.inventory);

		Load ("Room");
		Reach ();
		Run (1f);
		Assert.Equal (new[] { "You're not going out without makeup and your boots!" }, Shown ());

		// Makeup is a flag while boots are an inventory item, and both are needed before Interact
		// leads to TeenGarden.
		GameController.hasMakeup = true;
		GameController.inventory.Add (items.Boots);
		Load ("Room");
		Reach ();
		Interact ();
		Run (1f);
		Assert.Equal ("TeenGarden", Application.loadedLevelName);
	}

	[Fact]
	public void CupboardOpensWithTheKnifeToGiveTheKey () {
		Enter<Cupboard> (Age.Teen, "Cupboard");
		Reach ();
		// The stuck message appears within 2 s of holding Interact and is gone after 3 s more.
		Hold ("Interact", 2f);
		Assert.Equal (new[] { "Hmmm. Can't open it. Seems to be stuck." }, Shown ());
		Hold ("Interact", 3f);
		Assert.Empty (Shown ());

		GameController.instance.SendMessage ("PickItem", items.Knife);
		Load ("Room");
		Reach ();
		Interact ();
		// With the knife, opening the cupboard leaves only the key in the inventory and removes
		// the cupboard.
		Assert.Equal (new[] { items.Key }, GameController.inventory);
		Assert.Null (GameObject.Find ("Cupboard"));
	}

	[Fact]
	public void HandbagGivesTheMobileWhoseTorchLightsTheDark () {
		Enter<Handbag> (Age.Teen, "Handbag");
		GameObject night = GameObject.Find ("nightmask"), torch = GameObject.Find ("torchmask");
		Run (dt);
		// Before the mobile is taken the night mask is active and the torch mask is not; taking it
		// swaps them.
		Assert.True (night.activeSelf && !torch.activeSelf);
		Reach ();
		Interact ();
		Assert.Equal (new[] { items.Mobile }, GameController.inventory);
		Assert.True (!night.activeSelf && torch.activeSelf);
		Assert.Null (GameObject.Find ("Handbag"));

		Load ("Room");
		Run (dt);
		Assert.Null (GameObject.Find ("Handbag") ?? GameObject.Find ("nightmask"));
		Assert.NotNull (GameObject.Find ("torchmask"));

		Load ("Room");
		// Marking the room lit removes both masks.
		GameObject.Find ("Room").GetComponent<Room> ().lit = true;
		Run (dt);
		Assert.Null (GameObject.Find ("nightmask") ?? GameObject.Find ("torchmask"));
	}

	[Fact]
	public void MakeupNeedsTheMobilesLight () {
		Enter<Makeup> (Age.Teen, "Makeup");
		Reach ();
		Hold ("Interact", 2f);
		Assert.Equal (new[] { "It's too dark to put makeup on." }, Shown ());
		Hold ("Interact", 3f);
		Assert.Empty (Shown ());

		GameController.inventory.Add (items.Mobile);
		Load ("Room");
		Reach ();
		Interact ();
		Assert.True (GameController.hasMakeup);
		Assert.Null (GameObject.Find ("Makeup"));
		Run (1f);
		Assert.Equal (new[] { "This is the best you can do with makeup in this poor light." }, Shown ());
	}

	[Fact]
	public void CreakingFloorGroundsTheTeenUnlessInSlippers () {
		Enter<Creak> (Age.Teen, "Creak");
		GameController.hasMakeup = true;
		GameController.inventory.Add (items.Boots);
		Reach ();
		Run (1f);
		Assert.Equal (new[] { "You woke your parents up. You're grounded for another week!" }, Shown ());
		Assert.True (GameObject.Find ("Creak").GetComponent<AudioSource> ().isPlaying);
		Run (3f);
		Assert.Equal ("TeenBedroom", Application.loadedLevelName);
		Assert.Empty (GameController.inventory);
		Assert.False (GameController.hasMakeup);
		AssertPenalised (Age.Teen);

		// With slippers, reaching the creak sets hasSneaked and removes the creak, and no
		// grounding follows within 5 s.
		GameController.inventory.Add (items.Slippers);
		Load ("Room");
		Reach ();
		Assert.True (GameController.hasSneaked);
		Assert.Null (GameObject.Find ("Creak"));
		Run (5f);
		Assert.Equal ("Room", Application.loadedLevelName);
	}

	[Fact]
	public void LightSwitchGroundsTheTeen () {
		Enter<LightSwitch> (Age.Teen, "LightSwitch");
		GameController.hasSneaked = true;
		Reach ();
		Interact ();
		Run (4f);
		Assert.Equal ("TeenBedroom", Application.loadedLevelName);
		Assert.False (GameController.hasSneaked);
		AssertPenalised (Age.Teen);
	}

	[Fact]
	public void SleepingDogLetsTheTeenOutForTheBone () {
		Enter<TeenDogBark> (Age.Teen, "Dog");
		GameController.inventory.Add (items.Bone);
		Reach ();
		// With the bone, the message appears by 1.5 s and the win level loads by 2 s.
		Run (1.5f);
		Assert.Equal (new[] { "Good thing you had that bone with you." }, Shown ());
		Assert.Equal ("Room", Application.loadedLevelName);
		Run (0.5f);
		Assert.Equal ("WonTeen", Application.loadedLevelName);
	}

	[Fact]
	public void DogWithoutTheBoneBarksTheTeenBackToBed () {
		Enter<TeenDogBark> (Age.Teen, "Dog");
		Reach ();
		Run (4f);
		Assert.Equal ("TeenBedroom", Application.loadedLevelName);
		AssertPenalised (Age.Teen);
	}
}
