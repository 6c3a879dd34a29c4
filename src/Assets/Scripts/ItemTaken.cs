/*
 * A pickable object for any item value. It removes itself on load if the item is already held.
 * Action adds the item, plays the sound if one is attached and removes the object; slippers also
 * change the player's animation.
 */
using UnityEngine;

public class ItemTaken : Item {
	public items item;

	// Use this for initialization
	void Start () {
		gc = GameController.instance;
		room = FindObjectOfType<Room> ();
		if (GameController.inventory.Contains (item)) {
						Destroy (gameObject);
				}
	}
	
	void Action () {
		gc.SendMessage ("PickItem", item);
		if (item == items.Slippers) {
						room.SendMessage ("ShowMessage", "You put your slippers on to quietly sneak out.");
						room.player.SendMessage ("UseSlippers");				
				} 
				if (audio) {
						audio.Play ();
				}
		room.player.SendMessage ("UnsetInteractiveItem");
		room.SendMessage  ("HideObjText");
		Destroy (gameObject);
	}
}
