/*
 * A doorway trigger. When unlocked, it shows its text, passes its destination to the player and
 * sets the static start position for the next room. Leaving the trigger hides the text and clears
 * the exit.
 */
using UnityEngine;

public class Door : MonoBehaviour {
		public string activeTxt = "Exit to ...";
		public string lockedTxt = "This door is locked.";
		public bool locked;
		public RoomName exit;
		public float otherRoomStart;
		protected Room room;
		protected GameController gc;

		// Use this for initialization
		void Start () {
				room = FindObjectOfType<Room> ();
				gc = GameController.instance;
		}
	
		void OnTriggerEnter2D () {
				if (locked) {
						room.ShowObjText (lockedTxt);
				} else {
						room.ShowObjText (activeTxt);
						room.player.SendMessage ("SetExit", exit);
						// roomStart is static, so the value survives the scene load that the
						// player's exit triggers.
						GameController.roomStart = otherRoomStart;
			
				}
		}



		void OnTriggerExit2D ()
		{
				room.HideObjText ();
				room.player.SendMessage ("UnsetExit");
		}

		protected void Unlock ()
		{
				locked = false;
		}


}
