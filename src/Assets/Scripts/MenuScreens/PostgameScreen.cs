/*
 * Screen whose only action loads character select.
 */
using UnityEngine;

public class PostgameScreen : MonoBehaviour {
	public void GotoCharacterSelect() {
		Application.LoadLevel("character_select");
	}
}
