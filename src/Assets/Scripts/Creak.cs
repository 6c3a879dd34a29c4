/*
 * A floor spot that catches the teen walking over it unless the slippers are held.
 */
using UnityEngine;
using System.Collections;

public class Creak : Item {

	void OnTriggerEnter2D () {
		if (GameController.inventory.Contains (items.Slippers)) {
			// With slippers, the first crossing sets hasSneaked and removes the spot; later
			// crossings do nothing.
			if (!GameController.hasSneaked) {
				GameController.hasSneaked = true;
				Destroy (gameObject);
			}
		} else {
			StartCoroutine (Creaked ());
		}
	}

	IEnumerator Creaked()
	{
		// Without slippers, the player is frozen and removed, then costs 20 seconds and teen
		// progress before TeenBedroom reloads.
		room.player.rigidbody2D.velocity=Vector2.zero;
		Destroy (room.player);
		audio.Play ();
		room.SendMessage ("ShowMessage", "You woke your parents up. You're grounded for another week!");
		yield return new WaitForSeconds (room.msgTime + room.msgFadeTime);
		gc.Penalty(20f);
		gc.SendMessage ("ClearTeenItems");
		Application.LoadLevel ("TeenBedroom");
	}
}
