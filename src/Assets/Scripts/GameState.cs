/*
 * Runs the turn cycle for two players. Awake finds the players, card database, popup and venue
 * animator by tag. Start parses the cards, fills both decks from GameSetup and starts the game
 * audio. StartGame deals hands and calls Advance, which goes from kStarting to this player's turn
 * and then alternates turns. Each turn opens with a timed popup, and its PopupDone callback starts
 * that player's turn. When either player reaches targetCrowdPoints, the state becomes kDone, win
 * or loss events are sent, and the finish button appears.
 */
using UnityEngine;

public class GameState : MonoBehaviour
{
	public bool cardDecay;

	public int targetCrowdPoints = 30;

	public int startingHandSize = 4;

	public float turnPopupSeconds = 1.5f;

	public GameObject cardPrefab;

	public GameObject finishGameButton;

	public enum State
	{
		kStarting,
		kThisPlayerTurn,
		kOtherPlayerTurn,
		kDone,
		kNumStates
	};

	private State mState;
	private bool mIsFirstTurn;

	private GamePlayer mPlayerThis;
	private GamePlayer mPlayerOther;

	private CardDatabase mCardDatabase;

	private PlayerPopup mPopup;

	private Animator mVenueAnimator;

	public event StateChangedHandler StateChanged;

	void Awake()
	{
		mPlayerThis = GameObject.FindGameObjectWithTag("ThisPlayer").GetComponent<GamePlayer>();
		mPlayerOther = GameObject.FindGameObjectWithTag("OtherPlayer").GetComponent<GamePlayer>();

		mCardDatabase = GameObject.FindGameObjectWithTag("GameController").GetComponent<CardDatabase>();

		mPopup = GameObject.FindGameObjectWithTag("PlayerPopup").GetComponent<PlayerPopup>();

		mVenueAnimator = GameObject.FindGameObjectWithTag("VenueAnimator").GetComponent<Animator>();
	}

	void Start()
	{
		finishGameButton.SetActive(false);

		mCardDatabase.ParseCSV();

		mPlayerThis.PopulateDeck(GlobalManager<GameSetup>.Instance.thisPlayerDeck);
		mPlayerOther.PopulateDeck(GlobalManager<GameSetup>.Instance.otherPlayerDeck);

		GA.API.Design.NewEvent("game:start:" + CardData.GenreToString(mPlayerThis.AvatarGenre()));
		GA.API.Design.NewEvent("progress:game_started:" + GlobalManager<SteamStatsAndAchievements>.Instance.GetNumAlphaGamesStarted().ToString("D3"));

		GameAudio.Instance.StartGameAudio();
	}

	public void StartGame()
	{
		mPlayerThis.ShuffleDeckAndDrawHand();
		mPlayerOther.ShuffleDeckAndDrawHand();

		Advance();
	}

	void OnDestroy()
	{
		// Leaving the scene before kDone is reported as a quit.
		if(mState != GameState.State.kDone)
			GA.API.Design.NewEvent("game:quit");
	}

	void PopupDone()
	{
		switch(mState)
		{
		case State.kThisPlayerTurn:
			// PopupDone passes the negation of mIsFirstTurn to StartTurn, so only the opening turn
			// gets false.
			mPlayerThis.StartTurn(!mIsFirstTurn);
			break;
		case State.kOtherPlayerTurn:
			mPlayerOther.StartTurn(!mIsFirstTurn);
			break;
		}
	}

	public void Advance()
	{
		State previousState = mState;

		// True only for the turn entered straight from kStarting.
		mIsFirstTurn = (previousState == State.kStarting);

		int maxCP = Mathf.Max(mPlayerThis.CrowdPoints, mPlayerOther.CrowdPoints);
		// Progress is the leader's share of the target, capped at 1. For example, a leader at 20
		// of 30 gives 0.667, which is past the phase-2 threshold below.
		float gameProgress = Mathf.Clamp01((float)maxCP / (float)targetCrowdPoints);
		// The second argument is true when the opponent leads or the scores are tied.
		GameAudio.Instance.UpdateGameProgress(gameProgress, mPlayerOther.CrowdPoints == maxCP);

		if(GameIsOver())
		{
			// Stops the end-of-game reporting from running twice if Advance is called again after
			// the game is over.
			if(mState != State.kDone)
			{
				mState = State.kDone;

				GameAudio.Instance.PlayEvent("Crowd/intro_outro_cheer");

				finishGameButton.SetActive(true);

				if(DidThisPlayerWin())
				{
					GlobalManager<SteamStatsAndAchievements>.Instance.ReportAlphaWin(mPlayerThis.AvatarGenre());
					GA.API.Design.NewEvent("game:win:" + CardData.GenreToString(mPlayerThis.AvatarGenre()));
					GA.API.Design.NewEvent("win:" + CardData.GenreToString(mPlayerThis.AvatarGenre()) + ":" + CardData.GenreToString(mPlayerOther.AvatarGenre()));
					GA.API.Design.NewEvent("progress:game_won:" + GlobalManager<SteamStatsAndAchievements>.Instance.GetTotalAlphaWins().ToString("D3"));
					mVenueAnimator.SetBool("ThisPlayerWon", true);
				}
				else
				{
					GA.API.Design.NewEvent("game:loss:" + CardData.GenreToString(mPlayerThis.AvatarGenre()));
					GA.API.Design.NewEvent("loss:" + CardData.GenreToString(mPlayerThis.AvatarGenre()) + ":" + CardData.GenreToString(mPlayerOther.AvatarGenre()));
					mVenueAnimator.SetBool("OtherPlayerWon", true);
				}
			}
		}
		else
		{
			switch(previousState)
			{
			case State.kStarting:
				mState = State.kThisPlayerTurn;
				break;
			case State.kThisPlayerTurn:
				mState = State.kOtherPlayerTurn;
				break;
			case State.kOtherPlayerTurn:
				mState = State.kThisPlayerTurn;
				break;
			}

			// The popup runs as a coroutine, so the player's turn starts only after the fade-in,
			// the hold and the fade-out have finished.
			switch(mState)
			{
			case State.kThisPlayerTurn:
				StartCoroutine(mPopup.PopUp(mPlayerThis.AvatarGenre(), "YOUR TURN", turnPopupSeconds, PopupDone));
				break;
			case State.kOtherPlayerTurn:
				StartCoroutine(mPopup.PopUp(mPlayerOther.AvatarGenre(), "OPPONENT'S TURN", turnPopupSeconds, PopupDone));
				break;
			}

			// This branch only ever sets the bool to true.
			if(gameProgress > 0.666f)
				mVenueAnimator.SetBool("GameIsInPhase2", true);
		}

		// Listeners hear every call, including the one that ends the game.
		if(StateChanged != null)
			StateChanged(mState);
	}

	public GamePlayer CurrentPlayer()
	{
		switch(mState)
		{
		case State.kThisPlayerTurn:
			return(mPlayerThis);
		case State.kOtherPlayerTurn:
			return(mPlayerOther);
		}

		// Returns null in every state except the two turn states.
		return(null);
	}

	public bool GameIsOver()
	{
		bool gameIsOver = mPlayerThis.CrowdPoints >= targetCrowdPoints || mPlayerOther.CrowdPoints >= targetCrowdPoints;
		return(gameIsOver);
	}

	public bool DidThisPlayerWin()
	{
		// A tie counts as a win for this player; for example, 30 to 30 with a target of 30.
		return(GameIsOver() && mPlayerThis.CrowdPoints >= mPlayerOther.CrowdPoints);
	}

	public bool IsThisPlayersTurn()
	{
		return(mState == State.kThisPlayerTurn);
	}

	public GamePlayer OpponentOfPlayer(GamePlayer player)
	{
		if(player == mPlayerThis)
			return(mPlayerOther);
		if(player == mPlayerOther)
			return(mPlayerThis);

		// Returns null for a player that is neither of the two.
		return(null);
	}
}
