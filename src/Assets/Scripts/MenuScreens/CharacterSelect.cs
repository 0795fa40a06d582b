/*
 * Runs the character select screen. It reads per-genre win counts from the stats manager to decide
 * which characters can be picked, and shows unlock progress with pips and lock sprites. The chosen
 * genre lives in a static field, so it survives reloads of this scene. Each Select method sets
 * that field and refreshes highlights and bios, and StartGame turns it into both players' decks
 * and the next scene. If stats aren't ready in Awake, it flags a connection issue and returns to
 * the title scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class CharacterSelect : MonoBehaviour {
    public UnlockPips elecUnlockPips;
    public UnlockPips rockUnlockPips;
	
	public Button hipHopButton;
	public Button elecButton;
	public Button rockButton;
	
	public TextAsset hipHopDeck;
	public TextAsset electronicDeck;
	public TextAsset rockDeck;
	
	public GameObject hipHopHighlight;
	public GameObject electronicHighlight;
	public GameObject rockHighlight;

	public Sprite elLock0;
	public Sprite elLock1;
	public Sprite elLock2;
	public Sprite rkLock0;
	public Sprite rkLock1;
	public Sprite rkLock2;
	
	public GameObject hipHopBio;
	public GameObject elecBio;
	public GameObject rockBio;

	/// <summary>
	/// Electronic unlocks after this many Hip Hop wins, and Rock after this many Electronic wins.
	/// </summary>
	public int numHipHopWinsForElec = 3;
	public int numElecWinsForRock = 3;
	
	/// <summary>
	/// Static, so the last pick is kept across visits to this screen during a run.
	/// </summary>
	static CardData.Genre mCurrentlySelectedGenre = CardData.Genre.kHipHop;

	void Awake() {
        if (!GlobalManager<SteamStatsAndAchievements>.Instance.Ready()) {
 			Debug.LogWarning("Steam stats not ready on character select screen!");
 			TitleScreen.SetConnectionIssue();
			Application.LoadLevel("title");
			return;
		}

		int hipHopWins = GlobalManager<SteamStatsAndAchievements>.Instance.GetNumAlphaWins(CardData.Genre.kHipHop);
		int elecWins = GlobalManager<SteamStatsAndAchievements>.Instance.GetNumAlphaWins(CardData.Genre.kElectronic);
		int rockWins = GlobalManager<SteamStatsAndAchievements>.Instance.GetNumAlphaWins(CardData.Genre.kRock);
		int totalWins = hipHopWins + elecWins + rockWins;

		if (elecUnlockPips) {
			// Pips are capped at the threshold: 5 Hip Hop wins with a threshold of 3 shows 3/3.
			elecUnlockPips.SetPips(Mathf.Min(hipHopWins, numHipHopWinsForElec), numHipHopWinsForElec);
		}

		if (rockUnlockPips) {
			rockUnlockPips.SetPips(Mathf.Min(elecWins, numElecWinsForRock), numElecWinsForRock);
		}

		elecButton.interactable = hipHopWins >= numHipHopWinsForElec;
		rockButton.interactable = elecWins >= numElecWinsForRock;
		
		if (!elecButton.interactable) {
			// Lock sprites exist only for 0, 1 or 2 wins. Any other count leaves the button's
			// sprite as it is.
			switch (hipHopWins) {
				case 0: elecButton.image.overrideSprite = elLock0; break;
				case 1: elecButton.image.overrideSprite = elLock1; break;
				case 2: elecButton.image.overrideSprite = elLock2; break;
			}
		}
		
		if (!rockButton.interactable) {
			switch (elecWins) {
				case 0: rockButton.image.overrideSprite = rkLock0; break;
				case 1: rockButton.image.overrideSprite = rkLock1; break;
				case 2: rockButton.image.overrideSprite = rkLock2; break;				
			}
		}

		// Falls back one step at a time. A stored Rock pick that is locked becomes Electronic, and
		// the next check turns that into Hip Hop if Electronic is locked too, so these two checks
		// must stay in this order.
		if (mCurrentlySelectedGenre == CardData.Genre.kRock && !rockButton.interactable) {
			mCurrentlySelectedGenre = CardData.Genre.kElectronic;
		}
		
		if (mCurrentlySelectedGenre == CardData.Genre.kElectronic && !elecButton.interactable) {
			mCurrentlySelectedGenre = CardData.Genre.kHipHop;
		}

		UpdateHighlightState();
		UpdateBioState();
	}
	
	public void SelectHipHopCharacter() {
		mCurrentlySelectedGenre = CardData.Genre.kHipHop;
		UpdateHighlightState();
		UpdateBioState();
	}
	
	public void SelectElectronicCharacter() {
		mCurrentlySelectedGenre = CardData.Genre.kElectronic;
		UpdateHighlightState();
		UpdateBioState();
	}
	
	public void SelectRockCharacter() {
		mCurrentlySelectedGenre = CardData.Genre.kRock;
		UpdateHighlightState();
		UpdateBioState();
	}
	
	void UpdateHighlightState() {
		hipHopHighlight.SetActive(mCurrentlySelectedGenre == CardData.Genre.kHipHop);
		electronicHighlight.SetActive(mCurrentlySelectedGenre == CardData.Genre.kElectronic);
		rockHighlight.SetActive(mCurrentlySelectedGenre == CardData.Genre.kRock);
	}
	
	void UpdateBioState() {
		hipHopBio.SetActive(mCurrentlySelectedGenre == CardData.Genre.kHipHop);
		elecBio.SetActive(mCurrentlySelectedGenre == CardData.Genre.kElectronic);
		rockBio.SetActive(mCurrentlySelectedGenre == CardData.Genre.kRock);
	}
	
	public void StartGame() {
		string introLevel = string.Empty;
		// Cleared here so a scripted demo set up from the options screen does not carry into a
		// normal match.
		GlobalManager<GameSetup>.Instance.scriptedDemo = false;
        // NPC selection.
		switch (mCurrentlySelectedGenre) {
            // Hip Hop == Faint Shadow
			case CardData.Genre.kHipHop:
				GlobalManager<GameSetup>.Instance.thisPlayerDeck = hipHopDeck;
				// The opponent deck is one of the other two genres, with roughly even odds.
				GlobalManager<GameSetup>.Instance.otherPlayerDeck = Random.value <= 0.5f ? electronicDeck : rockDeck;
                introLevel = "fs_intro";
				break;
            // Electronic == Heretic
			case CardData.Genre.kElectronic:
				GlobalManager<GameSetup>.Instance.thisPlayerDeck = electronicDeck;
                GlobalManager<GameSetup>.Instance.otherPlayerDeck = Random.value <= 0.5f ? rockDeck : hipHopDeck;
                introLevel = "h_intro";
				break;
            // Rock == Fullbore
			case CardData.Genre.kRock:
				GlobalManager<GameSetup>.Instance.thisPlayerDeck = rockDeck;
                GlobalManager<GameSetup>.Instance.otherPlayerDeck = Random.value <= 0.5f ? hipHopDeck : electronicDeck;
                introLevel = "fb_intro";
				break;
		}

		int numWins = GlobalManager<SteamStatsAndAchievements>.Instance.GetNumAlphaWins(mCurrentlySelectedGenre);
		// With no wins yet for the chosen genre, the player sees that genre's intro scene first.
		// Otherwise the game start is reported and the match scene loads directly.
		if (numWins == 0) {
			Application.LoadLevel(introLevel);
		} else {
			GlobalManager<VOManager>.Instance.TriggerVO(mCurrentlySelectedGenre, "Bark");
			GlobalManager<SteamStatsAndAchievements>.Instance.ReportGameStarted();
			Application.LoadLevel("main");
		}
	}
	
	public void GoBack() {
		Application.LoadLevel("menu");
	}
}
