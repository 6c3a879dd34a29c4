/*
 * Taking the handbag gives the mobile and turns the torch on through the player's GetTorch. If the
 * mobile is already held when the scene loads, the handbag is removed at once.
 */
using UnityEngine;

public class Handbag : Item {

	// Use this for initialization
	void Start () {
		gc = GameController.instance;
		room = FindObjectOfType<Room> ();
		if (GameController.inventory.Contains (items.Mobile)) {
						Destroy (gameObject);
				}
	}
	
	void Action () {
		room.player.SendMessage ("UnsetInteractiveItem");
		room.SendMessage  ("HideObjText");
		room.SendMessage ("ShowMessage", "You take your handbag. Inside it there's your mobile. You switch its light on.");
		room.player.SendMessage ("GetTorch");
		Destroy (gameObject);
	}
}
