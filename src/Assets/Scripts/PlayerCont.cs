using UnityEngine;
using System.Collections;

/// <summary>
/// Moves the player left and right from button presses and acts on whatever trigger last registered
/// with it. Doors pass an exit through SetExit, and items register themselves through
/// SetInteractiveItem. Interact then fades the screen and loads the exit scene, or sends Action to
/// the item. Start sets the look for the age: the night or torch mask for the teen, and the baby or
/// baby-with-dog sprite for the child. Other scripts drive it by SendMessage, for example GetTorch,
/// UseSlippers and GetDog.
/// </summary>
public class PlayerCont : MonoBehaviour {
		Vector3 lr;
		protected Animator anim;
		public float speed=3f;
		protected GameObject fadeScreen, nightMask, torchMask;
		protected GameController gc;
		protected Room room;
		protected Transform myTr;
		protected Rigidbody2D myRb;
		private Item interactItem;
		private bool canExit, canInteract;
		public RoomName exitTo;
		public Age age=Age.Teen;
		bool fading;
		public GameObject child, childDog;

		// Use this for initialization
		void Start () {
				fadeScreen = GameObject.Find ("FadeScreen");
				gc = GameController.instance;
				room = FindObjectOfType<Room> ();
				anim = GetComponentInChildren<Animator> ();
				myTr = transform;
				myRb = rigidbody2D;

				// Holding the mobile shows the torch mask and otherwise the night mask; a lit room
				// turns both off.
				if (gc.currentAge == Age.Teen) {
						if (GameController.inventory.Contains (items.Slippers)) {
								UseSlippers ();
						}
						nightMask = GameObject.Find ("nightmask");
						torchMask = GameObject.Find ("torchmask");
			if (GameController.inventory.Contains (items.Mobile)) {
								nightMask.SetActive (false);
								torchMask.SetActive (true);
						} else {
								nightMask.SetActive (true);
								torchMask.SetActive (false);
						}
						if (room.lit) {
								nightMask.SetActive (false);
								torchMask.SetActive (false);
						}
				}
				if (gc.currentAge == Age.Child) {
						child= GameObject.Find ("Baby");
						childDog=GameObject.Find ("Childog");
						if (GameController.hasDog) {
							child.SetActive (false);	
							childDog.SetActive (true);
							// anim must point at the visible sprite's Animator so the walk flag
							// reaches it.
							anim=childDog.GetComponent<Animator>();
						}
						else {
							child.SetActive (true);
							childDog.SetActive (false);
							anim=child.GetComponent<Animator>();
						}
				
				}             
		}
	
		// Update is called once per frame
		void Update () {

				Vector3 sc = Vector3.one;
				if (Input.GetButtonDown ("Right")) {
						anim.SetBool ("walk", true);
						sc.x = 1f;
						myTr.localScale = sc;
						myRb.velocity = Vector2.right * speed;
				}
				if (Input.GetButtonDown ("Left")) {
						anim.SetBool ("walk", true);
						sc.x = -1f;
						myTr.localScale = sc;
						myRb.velocity = -Vector2.right * speed;
				}
				// Stops only when neither direction is still held; releasing one key while the
				// other is down keeps the current velocity.
				if (Input.GetButtonUp ("Left") || Input.GetButtonUp ("Right")) {
						if (!Input.GetButton ("Left") && !Input.GetButton ("Right")) {
								anim.SetBool ("walk", false);
								myRb.velocity = Vector2.zero;
						}

				}

				if (canExit && Input.GetButton ("Interact")) {
						// Uses this component's age field, not gc.currentAge; e.g. Teen and
						// Bedroom give TeenBedroom.
						StartCoroutine (LoadRoom (age.ToString()+exitTo.ToString()));
				}
				// Action is sent on every frame the button is held while canInteract stays true.
				if (canInteract && Input.GetButton("Interact")){
			interactItem.SendMessage("Action");
				}
		}

		void SetExit (RoomName r)
		{
				canExit = true;
				exitTo = r;
		}

		void UnsetExit ()
		{
				canExit = false;
		}

		void SetInteractiveItem (Item item)
		{
			canInteract = true;
				interactItem = item;
		}

		void UnsetInteractiveItem ()
		{
			canInteract = false;
		}

		IEnumerator LoadRoom (string r)
		{
				// fading keeps a held Interact from starting a second fade and load.
				if (!fading) {
						fading = true;
						fadeScreen.SendMessage ("FadeIn", 1f);
						yield return new WaitForSeconds (1f);

						Application.LoadLevel (r);
				}
		}

		void GetTorch ()
		{
				gc.SendMessage ("PickItem", items.Mobile);
				nightMask.SetActive (false);
				torchMask.SetActive (true);
		}

		void UseSlippers ()
		{
				anim.SetFloat ("boots", 1f);
		}

		void GetDog ()
		{
			// Setting the static flag makes later scenes start with the dog form.
			GameController.hasDog = true;
			child.SetActive(false);
			childDog.SetActive(true);
			anim = childDog.GetComponent<Animator>();
		}
}
