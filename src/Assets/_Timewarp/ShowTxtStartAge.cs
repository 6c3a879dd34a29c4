/*
 * Intro page for a life stage: shows the assigned text full-screen and, on Interact, asks
 * GameController through StartAge to begin the chosen age.
 */
using UnityEngine;

/// <summary>
/// Life stages that a run can start at or win.
/// </summary>
public enum Age {
	Child, Teen, Adult, Old
};

public class ShowTxtStartAge : MonoBehaviour {
	private GameController gc;
	public Age ageToStart;
	public TextAsset textToShow;
	private GUIStyle msgStyle = new GUIStyle();
	
	void Start () {
		msgStyle.normal.textColor = Color.white;
		msgStyle.fontSize = 30;
		msgStyle.alignment = TextAnchor.MiddleCenter;
		gc = GameController.instance;
		msgStyle.font = GameController.font;
	}
	
	void Update () {
		if (Input.GetButtonDown("Interact")) {
			gc.SendMessage("StartAge", ageToStart);
		}
	}
	
	void OnGUI () {
		GUI.Label(new Rect(0, 0, Screen.width, Screen.height), textToShow.text, msgStyle);	
	}
}
