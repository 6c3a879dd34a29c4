/*
 * Per-scene controller. On load it moves the player to x = GameController.roomStart, sets the fade
 * overlay to full alpha and then fades it out, and sets up text styles for OnGUI. Items call
 * ShowMessage by name: it darkens the overlay, shows centred text, then clears it. ShowObjText and
 * HideObjText turn a caption strip at the bottom of the screen on and off.
 */
using UnityEngine;
using System.Collections;

public class Room : MonoBehaviour {
	private GameController gc;
	private GameObject fadeScreen;
	
	public float msgFadeTime = 1f;
	public float msgTime = 3f;
	
	

	[HideInInspector]
	public PlayerCont player;
	
	public bool lit;
	
	private string msgTxt = string.Empty;
	private GUIStyle msgStyle = new GUIStyle();
	private GUIStyle txtStyle;
	
	private bool showMsg;
	
	public float objTxtGuiH = 40f;
	private bool showObjTxt;
	private string objTxt = string.Empty;

	void Start () {
		gc = GameController.instance;
		player = FindObjectOfType<PlayerCont>();
		Vector3 playerPos = player.transform.position;
		// A positive start (5 after Poo) also sets scale.x to -1 so the player faces left; zero or
		// less leaves the scale alone.
		playerPos.x = GameController.roomStart;
		if (GameController.roomStart > 0f) {
			Vector3 temp = player.transform.localScale;
			temp.x = -1f;
			player.transform.localScale = temp;
		}
		player.transform.position = playerPos;
		
		fadeScreen = GameObject.Find("FadeScreen");
		fadeScreen.SendMessage("SetAlpha", 1);
		
		msgStyle.normal.textColor = Color.white;
		msgStyle.fontSize = 20;
		msgStyle.alignment = TextAnchor.MiddleCenter;
		msgStyle.font = GameController.font;
		
		txtStyle = new GUIStyle(msgStyle);
		
		fadeScreen.SendMessage("FadeOut", 1f);
	}
	
	IEnumerator ShowMessage (string msg) {
		fadeScreen.SendMessage("FadeIn", msgFadeTime);
		yield return new WaitForSeconds(msgFadeTime);
		
		showMsg = true;
		msgTxt = msg;
		// The whole cycle lasts 2 × msgFadeTime + msgTime, which is 5 s by default; callers that
		// wait msgTime + msgFadeTime resume as the text vanishes, before the fade-out ends.
		yield return new WaitForSeconds(msgTime);
		showMsg = false;
		fadeScreen.SendMessage("FadeOut", msgFadeTime);
	}
	
	public void ShowObjText (string txt) {
		objTxt = txt;
		showObjTxt = true;
	}
	
	public void HideObjText () {
		showObjTxt = false;
	}
	
	void OnGUI () {
		if (showMsg) {
			GUI.Label(new Rect(0, 0, Screen.width, Screen.height), msgTxt, msgStyle);	
		}
		if (showObjTxt) {
			GUI.Label(new Rect(0, Screen.height - objTxtGuiH, Screen.width, objTxtGuiH), objTxt, txtStyle);	
		}
	}
}
