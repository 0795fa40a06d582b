/*
 * Draws a centered 168x60 Play Again button two thirds down the screen that loads the menu scene.
 */
using UnityEngine;

public class EndGameMenu : MonoBehaviour {
	void OnGUI() {
        Rect rect = new Rect(Screen.width/2 - 168/2, 2 * Screen.height / 3 - 60 / 2, 168, 60);
        if(GUI.Button(rect, "Play Again")) {
            Application.LoadLevel("menu");
        }
    }
}
