/*
 * Sets up the main menu from Steam stats. Until a game has been started, the play button is
 * disabled and all three character images are hidden. After that, each image shows its locked or
 * unlocked sprite based on win thresholds. Missing stats send the player back to the title with a
 * connection issue flagged.
 */
using UnityEngine.UI;
using UnityEngine;

public class MainMenu : MonoBehaviour {
	public Button playButton;
	
	public Image faintImage;
	public Sprite faintLockedSprite;
	public Sprite faintUnlockedSprite;
	public Image hereticImage;
	public Sprite hereticLockedSprite;
	public Sprite hereticUnlockedSprite;
	public Image fullboreImage;
	public Sprite fullboreLockedSprite;
	public Sprite fullboreUnlockedSprite;

	public int numHipHopWinsForElec = 3;
	public int numElecWinsForRock = 3;
	
	void Awake() {
		if (!GlobalManager<SteamStatsAndAchievements>.Instance.Ready()) {
			Debug.LogWarning("SteamManager not ready on main menu!");
			TitleScreen.SetConnectionIssue();
			Application.LoadLevel("title");
			return;
		}
		
		int numGamesStarted = GlobalManager<SteamStatsAndAchievements>.Instance.GetNumAlphaGamesStarted();
		int numNPC1Wins = GlobalManager<SteamStatsAndAchievements>.Instance.GetNumAlphaWins(CardData.Genre.kHipHop);
		int numNPC2Wins = GlobalManager<SteamStatsAndAchievements>.Instance.GetNumAlphaWins(CardData.Genre.kElectronic);
		// Heretic unlocks from Hip Hop wins and Fullbore from Electronic wins. The default
		// thresholds of 3 match the character select screen.
		bool unlockHeretic = numNPC1Wins >= numHipHopWinsForElec;
		bool unlockFullbore = numNPC2Wins >= numElecWinsForRock;

		if (numGamesStarted == 0) {
			playButton.interactable = false;
		} else {
			playButton.interactable = true;
			hereticImage.overrideSprite = unlockHeretic ? hereticUnlockedSprite : hereticLockedSprite;
			fullboreImage.overrideSprite = unlockFullbore ? fullboreUnlockedSprite : fullboreLockedSprite;
		}

		faintImage.gameObject.SetActive(numGamesStarted > 0);
		hereticImage.gameObject.SetActive(numGamesStarted > 0);
		fullboreImage.gameObject.SetActive(numGamesStarted > 0);
	}
	
	public void GotoCharacterSelect() {
		Application.LoadLevel("character_select");
	}
	
	public void GotoTutorial() {
		Application.LoadLevel("tutorial");
	}
	
	public void GotoOptions() {
		Application.LoadLevel("options");
	}
	
	public void Quit() {
		Application.Quit();
	}
}
