/*
 * A door that starts unlocked when hasDog is already set as the scene loads.
 */
using UnityEngine;

public class DoorChildLanding : Door {
		void Start ()
		{
				room = FindObjectOfType<Room> ();
				gc = GameController.instance;
				if (GameController.hasDog) {
						Unlock ();
				}
		}
}
