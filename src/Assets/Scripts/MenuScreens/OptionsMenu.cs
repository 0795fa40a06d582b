/*
 * Options screen that can reset saved progress after a confirm dialog, or start a scripted demo
 * match with fixed decks. It returns to the title if stats are not ready.
 */
using UnityEngine;

public class OptionsMenu : MonoBehaviour {
	public TextAsset demoThisPlayerDeck;
	public TextAsset demoOtherPlayerDeck;
	
	void Awake() {
		if (!GlobalManager<SteamStatsAndAchievements>.Instance.Ready()) {
			Debug.LogWarning("SteamManager not ready on options menu!");
			TitleScreen.SetConnectionIssue();
			Application.LoadLevel("title");
			return;
		}
	}
	
	public void ResetProgress() {
		GlobalManager<DialogManager>.Instance.ShowDialog(
            "Are you sure you want to reset your game progress? This cannot be undone.",
            "RESET",
            () =>
            {
                bool ok = GlobalManager<SteamStatsAndAchievements>.Instance.ResetStats();
                GlobalManager<DialogManager>.Instance.ShowDialog(ok ? "Your game progress has been reset." : "An error occurred. Please try again later.");
            },
            "CANCEL"
        );
	}
	
	public void StartScriptedDemo() {
		GlobalManager<GameSetup>.Instance.thisPlayerDeck = demoThisPlayerDeck;
		GlobalManager<GameSetup>.Instance.otherPlayerDeck = demoOtherPlayerDeck;
		GlobalManager<GameSetup>.Instance.scriptedDemo = true;
		GlobalManager<SteamStatsAndAchievements>.Instance.ReportGameStarted();
		Application.LoadLevel("main");
	}
	
	public void GoBack() {
		Application.LoadLevel("menu");
	}
}
