using UnityEngine;
using System.Collections;

/// <summary>
/// Using the switch plays its sound and removes the player. After the message shows and fades, a
/// 20-second penalty and a teen reset restart in TeenBedroom.
/// </summary>
public class LightSwitch : Item {

	
	void Action () {
				StartCoroutine (Switched ());
		}

		IEnumerator Switched ()
		{
		audio.Play ();
		room.player.rigidbody2D.velocity=Vector2.zero;
		Destroy (room.player);
		room.SendMessage ("ShowMessage", "Switching on the light woke your parents up. You're grounded again.");
		yield return new WaitForSeconds (room.msgTime + room.msgFadeTime);
		gc.Penalty(20f);
		gc.SendMessage ("ClearTeenItems");
		Application.LoadLevel ("TeenBedroom");
		}
}
