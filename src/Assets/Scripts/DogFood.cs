/*
 * Taking the dog food sets hasDogFood and tells the object named Dog to start walking in. Its
 * collider is removed, also on load once the flag is set, so it can be taken only once.
 */
using UnityEngine;

public class DogFood : Item {

	// Use this for initialization
	void Start () {
		gc = GameController.instance;
		room = FindObjectOfType<Room> ();
		if (GameController.hasDogFood) {
			Destroy(collider2D);
		}
	}

	void Action () {
		GameController.hasDogFood = true;
		GameObject.Find("Dog").SendMessage("Enter");
				
		room.player.SendMessage ("UnsetInteractiveItem");
		room.SendMessage  ("HideObjText");
		Destroy (collider2D);
	}
}
