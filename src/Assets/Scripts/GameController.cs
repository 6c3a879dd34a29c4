/*
 * Keeps the run's state across scene loads. One persistent instance holds the current age's
 * countdown, its looping music and the on-screen inventory icons, while static fields hold the
 * inventory, progress flags and assets shared with scene scripts. StartAge sets the timer and
 * music and loads the age's first room. Update counts down to EndAge and calls WinAge once the
 * ducky, rattle and flower are all held. Other scripts call PickItem, LoseItem, Penalty and the
 * Clear methods, mostly by SendMessage, and every scene load rebuilds the icons.
 */
using System.Collections.Generic;
using UnityEngine;

public class GameController : MonoBehaviour {

		public static Dictionary<Age, AudioClip> ageAudio = new Dictionary<Age, AudioClip> (4);
		Dictionary<Age, float> ageTimes = new Dictionary<Age, float> (4);
		Dictionary<Age, RoomName> ageStartRoom = new Dictionary<Age, RoomName> (4);
		public Age currentAge;
		/// <summary>
		/// The timer counts down only while started is true, so this value matters only until
		/// StartAge replaces it.
		/// </summary>
		float timer = 999f;
		static GameController _instance;
		public static Font font;

		// Keys are the items
		public static Dictionary<items, Sprite> invImages = new Dictionary<items, Sprite> (12);
		
		Dictionary<items, GameObject> invIcons = new Dictionary<items, GameObject> ();

		public static float roomStart = -6f;
				
		
		public static bool hasMakeup = false;
		public static bool hasSneaked = false;

		public static bool hasUnlockedTeenGardenDoor = false;

		public static bool hasDog = false;
		public static bool hasDogFood = false;
		public static bool brokenVase = false;

		public static List<items> inventory = new List<items> ();

		AudioSource aSrc;

		private bool started;

		/// <summary>
		/// Creates a controller object on first access when none exists, so any scene's scripts can
		/// reach it.
		/// </summary>
		public static GameController instance {
				get {
						if (!_instance) {
								GameObject gameObj = new GameObject ();
            gameObj.name = "GameController";

            _instance = gameObj.AddComponent <GameController>();
            }
            return _instance;
				}
    }
  void Awake ()
		{
        // Keeps this object, and with it the timer and music, alive through Application.LoadLevel.
        DontDestroyOnLoad(gameObject);

				ageTimes.Add (Age.Child, 300);
				ageTimes.Add (Age.Teen, 240);
				ageTimes.Add (Age.Adult, 180);
				ageTimes.Add (Age.Old, 120);

				ageStartRoom.Add (Age.Child, RoomName.LandingDn);
				ageStartRoom.Add (Age.Teen, RoomName.Bedroom);
				ageStartRoom.Add (Age.Adult, RoomName.Entrance);
				ageStartRoom.Add (Age.Old, RoomName.Bedroom);

				aSrc = gameObject.AddComponent<AudioSource> ();
				aSrc.loop = true;
						 
		}

		void OnLevelWasLoaded ()
		{
		// A second controller found after a load removes its own object, so the first instance is
		// kept.
		if (_instance != this) {
			Destroy (this.gameObject);
			
		}


				FillInventory ();

		}
	
		void StartAge (Age age)
		{
				started = true;
				currentAge = age;
				// Durations are in seconds: Child gets 300, five minutes before any penalties.
				timer = ageTimes [age];
				aSrc.clip = ageAudio [currentAge];
				aSrc.volume = 1f;
				aSrc.loop = true;
				aSrc.Play ();

				if (age == Age.Teen) {
						roomStart = 6f;
				}
				// The scene name joins the age and the room, e.g. Child and LandingDn give
				// ChildLandingDn.
				Application.LoadLevel (currentAge.ToString () + ageStartRoom [currentAge].ToString ());
		}

		void EndAge (Age age)
		{
				started = false;
				inventory.Clear ();
				invIcons.Clear ();
				
				switch (age) {
				case Age.Child:
						Application.LoadLevel ("EndedChild");
						break;
				case Age.Teen:
						Application.LoadLevel ("EndedTeen");
						break;
				default:
						break;
				}
		}

		void WinAge (Age age)
		{
				started = false;
				inventory.Clear ();
				invIcons.Clear ();

				switch (age) {
				case Age.Child:
						Application.LoadLevel ("WonChild");
						break;
				case Age.Teen:
						Application.LoadLevel ("WonTeen");
						break;
				default:
						break;
				}
		}

		void Update ()
		{
				if (started) {
						timer -= Time.deltaTime;
						if (timer <= 0f) {
								EndAge (currentAge);
						}
				}

				// WinAge empties the inventory, so this check fires only once per completed set.
				if (inventory.Contains (items.Ducky) && inventory.Contains (items.Rattle) && inventory.Contains (items.Flower)) {
						WinAge (currentAge);
				}
		}

		void PickItem (items i)
		{
				if (!inventory.Contains (i)) {
						inventory.Add (i);
			           // Icons form a row from the top-left screen corner, 1.4 world units apart;
			           // the third item sits at x + 2.8.
			           invIcons.Add (i, new GameObject());
			SpriteRenderer sp = invIcons [i].AddComponent<SpriteRenderer> ();
			sp.sprite = GameController.invImages [i];
			sp.sortingLayerName="Inventory";
						invIcons [i].transform.localScale = 0.2f * Vector3.one;
						Vector3 pos = Camera.main.ScreenToWorldPoint (new Vector3 (0, Screen.height, 0));
						invIcons [i].transform.position = new Vector2 (pos.x + (inventory.Count - 1) * 1.4f, pos.y);          
				}
		}

		void LoseItem (items i)
		{
				if (inventory.Contains (i)) {
						inventory.Remove (i);
						Destroy (invIcons [i]);
						invIcons.Remove (i);
				}
		}

		void EndGame ()
		{

		}

		public void Penalty (float t)
		{
				// Subtracts seconds from the countdown; if the timer drops to zero while started,
				// the next Update calls EndAge.
				timer -= t;
		}

		void ClearTeenItems ()
		{

				// Resets only teen progress; the child's dog flags are left as they are.
				inventory.Clear ();
				invIcons.Clear ();
				hasMakeup = false;
				hasSneaked = false;
				hasUnlockedTeenGardenDoor = false;
		}

		void ClearChildItems ()
		{
				inventory.Clear ();
				invIcons.Clear ();
				hasDog=false;
				hasDogFood=false;
		}

		/// <summary>
		/// Runs after each scene load, since the earlier icon objects belonged to the old scene,
		/// and places one icon per held item in inventory order.
		/// </summary>
		void FillInventory ()
		{
				invIcons.Clear ();
				
				Vector3 pos = Camera.main.ScreenToWorldPoint (new Vector3 (0, Screen.height, 0));
				
				for (int i=0; i<inventory.Count; i++) {
						items t = inventory [i];
			invIcons.Add (t, new GameObject ());
			SpriteRenderer sp = invIcons [t].AddComponent<SpriteRenderer> ();
			sp.sprite = GameController.invImages [t];
			sp.sortingLayerName="Inventory";
						invIcons [t].transform.localScale = 0.2f * Vector3.one;
						invIcons [t].transform.position = new Vector2 (pos.x + i * 1.4f, pos.y);
				}
				
				
		}
}
