/*
 * Full-screen story page: every GUI pass draws the assigned TextAsset in white, 30-point, centred
 * text, and pressing the Interact button loads levelToLoad.
 */
using UnityEngine;

public class ShowTxtLoad : MonoBehaviour {
	public string levelToLoad;
	public TextAsset textToShow;
	
	private GUIStyle msgStyle = new GUIStyle();
	
	void Start () {
		msgStyle.normal.textColor = Color.white;
		msgStyle.fontSize = 30;
		msgStyle.alignment = TextAnchor.MiddleCenter;
		msgStyle.font = GameController.font;
	}
	
	void Update () {
		if (Input.GetButtonDown("Interact")) {
			Application.LoadLevel(levelToLoad);
		}
	}
	
	void OnGUI () {
		GUI.Label(new Rect(0, 0, Screen.width, Screen.height), textToShow.text, msgStyle);	
	}
}
