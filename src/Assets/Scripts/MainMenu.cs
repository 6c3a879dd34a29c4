using UnityEngine;

/// <summary>
/// Shows the title screen with the title track playing. On Interact, it fills GameController's
/// static music and inventory sprite tables from this object's arrays, then loads Intro.
/// </summary>
public class MainMenu : MonoBehaviour {
		GUIStyle msgStyle = new GUIStyle();
		public AudioClip[] music;
		GameController gc;
		public Sprite[] invImages;
		public Font font;
		public AudioClip titleTrack;

		// Use this for initialization
		void Start () {
				msgStyle.normal.textColor = Color.white;
				msgStyle.alignment = TextAnchor.MiddleCenter;
				msgStyle.font = font;
				gc = GameController.instance;
				// gc.audio is the AudioSource that GameController adds in Awake; reading the
				// instance creates the controller if needed.
				gc.audio.clip = titleTrack;
				gc.audio.loop=true;
				gc.audio.Play ();

		}
	
		// Update is called once per frame
		void Update () {
				if (Input.GetButtonDown ("Interact")) {
						GameController.font = font;
						// Clearing first keeps Dictionary.Add from hitting keys already added by
						// an earlier visit to the menu.
						GameController.ageAudio.Clear ();
						GameController.invImages.Clear ();
						// Index i maps to Age i and items i, so music needs at least 4 clips in
						// Age order and invImages at least 12 sprites in items order.
						for (int i=0; i<4; i++) {
								GameController.ageAudio.Add ((Age)i, music [i]);
						}
						for (int i=0; i<12; i++) {
								GameController.invImages.Add ((items)i, invImages [i]);
						}
						Application.LoadLevel ("Intro");
				}
		}
		void OnGUI ()
		{
				msgStyle.fontSize = 45;
				GUI.Label (new Rect (0f, 100f, Screen.width, Screen.height / 2), "These Walls That Surround Me", msgStyle);
				msgStyle.fontSize = 20;
				GUI.Label (new Rect (0f, -100 + Screen.height / 2, Screen.width, Screen.height / 2), "Left and right arrow keys to move\nSpace to interact\n\nSpace to start", msgStyle);
		}
}
