/*
 * Dog trigger in the teen stage. Entering it while holding the Bone wins the stage after two
 * seconds; without the Bone the dog barks, a penalty of 20 applies and TeenBedroom reloads.
 */
using UnityEngine;
using System.Collections;

public class TeenDogBark : Item {

	/// <summary>
	/// The method takes no Collider2D parameter, so any body that enters the trigger counts.
	/// </summary>
	void OnTriggerEnter2D () {
		if (GameController.inventory.Contains(items.Bone)) {
			room.player.rigidbody2D.velocity = Vector2.zero;
			Destroy(room.player);
			room.SendMessage("ShowMessage", "Good thing you had that bone with you.");
			StartCoroutine(End());
		}
		else
			StartCoroutine(Restart());
	}
	
	IEnumerator End () {
		yield return new WaitForSeconds(2f);
		gc.SendMessage("WinAge", Age.Teen);
	}
	
	IEnumerator Restart () {
		audio.Play();
		room.player.rigidbody2D.velocity = Vector2.zero;
		Destroy(room.player);
		room.SendMessage("ShowMessage", "The dog woke up your parents. You're grounded ... again!");
		yield return new WaitForSeconds(room.msgTime + room.msgFadeTime);
		gc.Penalty(20f);
		Application.LoadLevel("TeenBedroom");
	}
}
