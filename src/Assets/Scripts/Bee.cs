/*
 * When something enters the bee's trigger, the player is frozen and removed and a message appears.
 * After the message shows and fades, 20 seconds come off the age timer and ChildEntrance reloads.
 */
using UnityEngine;
using System.Collections;

public class Bee : MonoBehaviour {

	Room room;
	GameController gc;
	// Use this for initialization
	void Start () {
		gc = GameController.instance;
		room = FindObjectOfType<Room> ();
	}
	
	void OnTriggerEnter2D () {
		StartCoroutine (Ouch ());
	}

	IEnumerator Ouch() {
		// Removing the collider first keeps a second contact from starting Ouch again.
		Destroy (collider2D);
		if (room.player) {
			room.player.rigidbody2D.velocity = Vector2.zero;
			Destroy (room.player);
		}
		room.SendMessage ("ShowMessage", "Ouch!! Bad bee!");
		yield return new WaitForSeconds (room.msgTime + room.msgFadeTime);
		gc.SendMessage ("Penalty", 20f);
		Application.LoadLevel ("ChildEntrance");
	}
}
