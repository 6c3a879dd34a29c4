/*
 * A garden version of the player whose Start runs in place of the base one and skips the teen mask
 * setup. For the child, it always shows the baby without the dog and clears hasDog.
 */
using UnityEngine;

public class PlayerContGarden : PlayerCont {
		// Use this for initialization
		void Start () {
				fadeScreen = GameObject.Find ("FadeScreen");
				gc = GameController.instance;
				room = FindObjectOfType<Room> ();
				anim = GetComponentInChildren<Animator> ();
				myTr = transform;
				myRb = rigidbody2D;
			
				if (gc.currentAge == Age.Child) {
						child = GameObject.Find ("Baby");
						childDog = GameObject.Find ("Childog");

						child.SetActive (true);
						childDog.SetActive (false);
						anim = child.GetComponent<Animator> ();
						GameController.hasDog = false;
				}
		}
}
