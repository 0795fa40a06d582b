/*
 * Shows total wins and one hint toward the next unlock, checked in order: Heretic, then Fullbore,
 * then the bonus slipmat, then a final message. Before any game has started, it shows tutorial
 * prompts instead. The hint strings are format patterns where {0} is the number of wins still
 * needed, with singular and starting variants chosen by that count.
 */
using UnityEngine.UI;
using UnityEngine;

public class ProgressDisplay : MonoBehaviour {
	public Text totalWinsText;
	public Text unlockText;
	
	public int numHipHopWinsForElec = 3;
	public int numElecWinsForRock = 3;
	/// <summary>
	/// The bonus counts total wins across all three genres.
	/// </summary>
	public int numWinsForBonus = 12;
	
	public string totalWinsStr = "WINS: {0}";
	public string hereticUnlockStr = "Win {0} more games with Faint Shadow to unlock Heretic!";
	public string hereticUnlockStrSingular = "Win 1 more game with Faint Shadow to unlock Heretic!";
	public string hereticUnlockStrStart = "Win {0} games with Faint Shadow to unlock Heretic!";
	public string fullboreUnlockStr = "Win {0} more games with Heretic to unlock Fullbore!";
	public string fullboreUnlockStrSingular = "Win 1 more game with Heretic to unlock Fullbore!";
	public string fullboreUnlockStrStart = "Win {0} games with Heretic to unlock Fullbore!";
	public string bonusUnlockStr = "Win {0} more games to unlock the bonus slipmat!";
	public string bonusUnlockStrSingular = "Win 1 more game to unlock the bonus slipmat!";
	public string everythingUnlockedStr = "Congratulations, you've unlocked everything!";
	public string tutorialWinsStr = "GET STARTED";
	public string tutorialUnlockStr = "Click \"TUTORIAL\" to get started!";
	
	void Start () {
		int numGamesStarted = GlobalManager<SteamStatsAndAchievements>.Instance.GetNumAlphaGamesStarted();
		int hipHopWins = GlobalManager<SteamStatsAndAchievements>.Instance.GetNumAlphaWins(CardData.Genre.kHipHop);
		int elecWins = GlobalManager<SteamStatsAndAchievements>.Instance.GetNumAlphaWins(CardData.Genre.kElectronic);
		int rockWins = GlobalManager<SteamStatsAndAchievements>.Instance.GetNumAlphaWins(CardData.Genre.kRock);
		int totalWins = hipHopWins + elecWins + rockWins;
		bool playedGame = numGamesStarted > 0;
		bool unlockedElec = hipHopWins >= numHipHopWinsForElec;
		bool unlockedRock = elecWins >= numElecWinsForRock;
		bool unlockedBonus = totalWins >= numWinsForBonus;
		if (numGamesStarted == 0) {
			totalWinsText.text = tutorialWinsStr;
			unlockText.text = tutorialUnlockStr;
		} else {
			int numWins = totalWins;
			
			totalWinsText.text = string.Format(totalWinsStr, numWins);
			if (!unlockedElec) {
				int numWinsNeeded = numHipHopWinsForElec - hipHopWins;
				// The singular check comes first, so a threshold of 1 with no wins shows the
				// singular text, not the start text.
				if (numWinsNeeded == 1) {
					unlockText.text = hereticUnlockStrSingular;
				} else if (hipHopWins == 0) {
					// With a threshold of 3, no Hip Hop wins gives "Win 3 games…" and one win
					// gives "Win 2 more games…" from the plain pattern.
					unlockText.text = string.Format(hereticUnlockStrStart, numWinsNeeded);
				} else {
					unlockText.text = string.Format(hereticUnlockStr, numWinsNeeded);
				}
			} else if (!unlockedRock) {
				int numWinsNeeded = numElecWinsForRock - elecWins;
				if (numWinsNeeded == 1) {
					unlockText.text = fullboreUnlockStrSingular;
				} else if (elecWins == 0) {
					unlockText.text = string.Format(fullboreUnlockStrStart, numWinsNeeded);
				} else {
					unlockText.text = string.Format(fullboreUnlockStr, numWinsNeeded);
				}
			} else if (!unlockedBonus) {
				// With the default of 12, 9 total wins leaves 3 needed, and 11 wins leaves 1,
				// which picks the singular text.
				int numWinsNeeded = numWinsForBonus - totalWins;
				unlockText.text = numWinsNeeded == 1 ? bonusUnlockStrSingular : string.Format(bonusUnlockStr, numWinsNeeded);
			} else {
				unlockText.text = everythingUnlockedStr;
			}
		}
	}
}
