using UnityEngine;

/// <summary>
/// Makeup can be put on only once the mobile gives light. Success sets hasMakeup, which the garden
/// door checks, and removes the object.
/// </summary>
public class Makeup : Item {
		void Action () {
				room.player.SendMessage ("UnsetInteractiveItem");
				room.SendMessage ("HideObjText");
				if (GameController.inventory.Contains (items.Mobile)) {
						GameController.hasMakeup=true;
						room.SendMessage ("ShowMessage","This is the best you can do with makeup in this poor light.");
						Destroy (gameObject);
				} else {
			room.SendMessage ("ShowMessage","It's too dark to put makeup on.");
				}
		}

}
