/*
 * Mess that ends the child's turn: using it stops the player, shows a message, then loads
 * ChildToilet; it removes itself at load once the Ducky is held.
 */
using UnityEngine;
using System.Collections;

public class Poo : Item {
	void Start () {
		gc = GameController.instance;
		room = FindObjectOfType<Room>();
		if (GameController.inventory.Contains(items.Ducky)) {
			Destroy(this.gameObject);
		}
	}
	
	void Action () {
		StartCoroutine(Dirty());
	}
	
	IEnumerator Dirty () {
		room.player.rigidbody2D.velocity = Vector2.zero;
		room.HideObjText();
		room.player.SendMessage("UnsetInteractiveItem");
		Destroy(room.player);
		room.SendMessage("ShowMessage", "You got all dirty and mum got very upset! Off you go for a bath!");
		yield return new WaitForSeconds(room.msgTime + room.msgFadeTime);
		// Room.Start then puts the player at x = 5, flipped to face left.
		GameController.roomStart = 5f;
		Application.LoadLevel("ChildToilet");
	}
}
