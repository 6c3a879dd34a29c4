using UnityEngine;
using System.Collections;

/// <summary>
/// After Enter, the dog walks right at one unit per second until it passes target. When something
/// touches it, it plays the lick animation, and one second later the player becomes the
/// child-with-dog and the object named Dog is removed.
/// </summary>
public class KitchenDog : MonoBehaviour {
	public Transform target;
	Animator anim;
	Room room;
	bool move=false;

	void Start () {
		anim = GetComponent<Animator> ();
		room = FindObjectOfType<Room> ();
	}

	void Update () {
		if (move) {
			if (transform.position.x < target.position.x) {
				transform.position+=Time.deltaTime*Vector3.right;
			}
			else {
				move=false;
			}
		}
	}

	void Enter()
	{
		move = true;
	}

	void OnTriggerEnter2D () {
		StartCoroutine (Mount ());
	}

	IEnumerator Mount()
	{
		anim.SetBool ("lick", true);
		yield return new WaitForSeconds(1f);
		room.player.SendMessage ("GetDog");
		Destroy (GameObject.Find("Dog"));
	}
}
