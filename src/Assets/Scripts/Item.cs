/*
 * Base for usable objects. Entering the trigger shows the description and registers the object
 * with the player as the item to act on, and leaving undoes both. Subclasses supply their own
 * Action, which the player reaches by SendMessage.
 */
using UnityEngine;

public class Item : MonoBehaviour
{
		public string description = string.Empty;
		protected Room room;
		protected GameController gc;

		// Use this for initialization
		void Start ()
		{
				gc = GameController.instance;
				room = FindObjectOfType<Room> ();
		}

		void OnTriggerEnter2D ()
		{
		if (room) {
						room.ShowObjText (description);
			room.player.SendMessage ("SetInteractiveItem", this);
				}
		}

		void OnTriggerExit2D ()
		{
				room.HideObjText ();
				room.player.SendMessage ("UnsetInteractiveItem");
		}

		void Action ()
		{
				
		}
}
