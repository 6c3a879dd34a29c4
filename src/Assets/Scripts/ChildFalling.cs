/*
 * Drops an object over and over after a start delay and sends the child back when it touches them.
 * Update moves it down at speed until it is fallDist below its start, then snaps it back to the
 * start, so the drop loops. A trigger contact removes the player and shows a message. Once the
 * message fades, the child's items are cleared and ChildLiving reloads.
 */
using UnityEngine;
using System.Collections;

public class ChildFalling : MonoBehaviour {
	Vector2 origPos;
	public float fallDist;
	bool fall;
	Room room;
	GameController gc;
	public float speed=4f;
	public float delay = 2f;



	// Use this for initialization
	void Start () {
		gc = GameController.instance;
		origPos = transform.position;
		room = FindObjectOfType<Room> ();
		StartCoroutine (StartFall ());
	
	}

	// Update is called once per frame
	void Update () {
		if (fall) {
			if (transform.position.y >= origPos.y - fallDist) {
				transform.position -= Time.deltaTime * speed * Vector3.up;
			} else {
				transform.position = origPos;
			}
		}
	}

	IEnumerator StartFall()
	{
		yield return new WaitForSeconds (delay);
		fall = true;
	}
	void OnTriggerEnter2D () {
		StartCoroutine (Ouch ());
	}
	
	IEnumerator Ouch() {
		Destroy (collider2D);
		if (room.player) {
			room.player.rigidbody2D.velocity = Vector2.zero;
			Destroy (room.player);
		}
		room.SendMessage ("ShowMessage", "Ouch!! Sharp objects hurt!!!");
		yield return new WaitForSeconds (room.msgTime + room.msgFadeTime);
		gc.SendMessage ("ClearChildItems");
		Application.LoadLevel ("ChildLiving");
	}
}
