/*
 * The teen's front door. A held key unlocks it once and is used up, and hasUnlockedTeenGardenDoor
 * remembers the unlock across reloads. The exit is offered only when hasMakeup is set and the
 * boots are held.
 */
using UnityEngine;

public class DoorTeenGarden : Door {

		// Use this for initialization
	void Start () {
				room = FindObjectOfType<Room> ();
				gc = GameController.instance;
		if (GameController.hasUnlockedTeenGardenDoor) {
			locked=false;		
		}

		
		}
	
	void OnTriggerEnter2D () {
		if (locked) {
			if (GameController.inventory.Contains(items.Key)) {
				gc.SendMessage("LoseItem", items.Key);
				room.SendMessage("ShowMessage", "You use the key to unlock the front door.");
				// Unlocking does not offer the exit on this same entry; the player has to enter
				// the trigger again.
				locked=false;
				GameController.hasUnlockedTeenGardenDoor=true;
			}
			else {
				room.ShowObjText(lockedTxt);
			}
		}
		else if (!GameController.hasMakeup || !GameController.inventory.Contains(items.Boots)){
		room.SendMessage("ShowMessage", "You're not going out without makeup and your boots!");
		}
		else {
			room.ShowObjText (activeTxt);
			room.player.SendMessage ("SetExit", exit);
			GameController.roomStart = otherRoomStart;
		}
	
	}
}
