/*
 * Flips the dog horizontally each frame so it faces the player, mirroring when the player is to
 * its right.
 */
using UnityEngine;

public class DogStationary : MonoBehaviour {

	Room room;
	
	void Start () {
		room = FindObjectOfType<Room> ();
	}

	// Update is called once per frame
	void Update () {
		Vector3 sc = Vector3.one;

		if (room.player.transform.position.x > transform.position.x) {
			sc.x = -1f;
		}
		else {
			sc.x = 1f;
		}

		transform.localScale = sc;

	}
}
