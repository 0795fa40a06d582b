/*
 * Runs one side of a card match: the deck as card IDs, the hand as card objects, two hero cards
 * kept apart, per-turn resources and crowd points. PopulateDeck reads a deck text and sets the
 * heroes aside, then ShuffleDeckAndDrawHand shuffles (except in scripted demos), deals the hand
 * and creates the heroes. Each turn, StartTurn adds resources, fires start-of-turn triggers, draws
 * and raises TurnReady. MoveCardToSlot sends each played card either into a prep slot or from the
 * queue into a mix slot, where it clashes. FinishTurn raises TurnEnd, scores the mix, removes
 * spent cards and advances the GameState.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public delegate void TurnReadyHandler();
public delegate void TurnEndHandler();
public delegate void CardMoveDoneHandler();
public delegate void CardTargetNeededHandler(CardActivity activity,
                                             List<Card> cardsToTarget);

public class GamePlayer : MonoBehaviour
{
	/// <summary>
	/// Cap for mTotalResources, which StartTurn raises by one each turn, so from the tenth turn on
	/// the player has 10.
	/// </summary>
	const int sMaxResources = 10;

	public Transform handXfm;
	public Transform heroBassXfm;
	public Transform heroDrumXfm;

	public TextMesh deckCount;
	public GameObject deckHighlight;

	public Animator   scoreMeter;
	public TextMesh   scoreText;
	public Animator   scoreStar;

	public MeshRenderer portraitMesh;

	public Material onMatElec;
	public Material offMatElec;

	public Material onMatHipHop;
	public Material offMatHipHop;

	public Material onMatRock;
	public Material offMatRock;

	public GameObject portraitOnFx;

	public GameObject cardScoreFxPrefab;

	Material portraitMatOn;
	Material portraitMatOff;

	CardData.Genre mAvatarGenre;

	bool hasWonBattle = false;

	int mCrowdPoints = 0;
	int mTotalResources = 0;

	GameState mGameState;
	GameLayout mGameLayout;
	CardDatabase mCardDatabase;

	List<GameObject> mHandCards;

	List<int> mDeckCardIDs;
	List<int> mDiscardCardIDs;

	/// <summary>
	/// -1 means the deck holds no hero of this type, and the hero card is then never created.
	/// </summary>
	int mHeroBassCardID = -1;
	Card mHeroBassCard;
	int mHeroDrumCardID = -1;
	Card mHeroDrumCard;

	/// <summary>
	/// Cards that entered a mix slot this turn; GetUsableCards leaves them out, and StartTurn
	/// clears the list.
	/// </summary>
	List<Card> mCardsUsedThisTurn;

	/// <summary>
	/// Reset to mTotalResources at turn start and lowered by each card cost that
	/// MoveNonBoardCardToSlot charges, so unspent resources do not carry over.
	/// </summary>
	int mRemainingResourcesThisTurn = 0;

	/// <summary>
	/// Holds the pick made between StartTargetMode and FinishTargetMode.
	/// </summary>
	Card mTargetedCard = null;

	public event TurnReadyHandler TurnReady;
	public event TurnEndHandler TurnEnd;
	public event CardMoveDoneHandler CardMoveDone;
	public event CardTargetNeededHandler CardTargetNeeded;

	/// <summary>
	/// GameLayout and CardDatabase are read from the same object as the GameController-tagged
	/// GameState, and the lists are built here, so other calls need Awake to have run.
	/// </summary>
	void Awake()
	{
		mGameState = GameObject.FindGameObjectWithTag ("GameController")
			.GetComponent <GameState> ();
		mGameState.StateChanged += UpdatePortraitOnOff;
		
		mGameLayout = mGameState.gameObject.GetComponent <GameLayout> ();
		mCardDatabase = mGameState.gameObject.GetComponent <CardDatabase> ();
		
		mHandCards = new List <GameObject> ();
		mDeckCardIDs = new List <int> ();
		mDiscardCardIDs = new List <int> ();
		
		mCardsUsedThisTurn = new List <Card> ();

		scoreText.text = mCrowdPoints.ToString ();
	}

	public int CrowdPoints {
		get { return mCrowdPoints; }
	}

	public int RemainingResourcesThisTurn()
	{
		return mRemainingResourcesThisTurn;
	}

	public int TotalResources()
	{
		return mTotalResources;
	}

	/// <summary>
	/// The ThisPlayer tag tells the two players apart: the player whose turn it is gets the on
	/// material and portraitOnFx, kStarting turns both off, and other states change nothing.
	/// </summary>
	public void UpdatePortraitOnOff(GameState.State state)
	{
		bool thisPlayer = gameObject.CompareTag ("ThisPlayer");
		if (portraitMesh)
		{
			switch (state)
			{
			case GameState.State.kStarting:
				portraitMesh.material = portraitMatOff;
				if (portraitOnFx)
				{
					portraitOnFx.SetActive (false);
				}
				break;
			case GameState.State.kOtherPlayerTurn:
				portraitMesh.material = thisPlayer ? portraitMatOff : portraitMatOn;
				if (portraitOnFx)
				{
					portraitOnFx.SetActive (!thisPlayer);
				}
				break;
			case GameState.State.kThisPlayerTurn:
				portraitMesh.material = thisPlayer ? portraitMatOn : portraitMatOff;
				if (portraitOnFx)
				{
					portraitOnFx.SetActive (thisPlayer);
				}
				break;
			}
		}
	}

	public void AdjustCrowdPoints(int adjustment)
	{
		// Crowd points never drop below zero: with 3 points, an adjustment of -5 becomes -3.
		adjustment = Mathf.Max (adjustment, -mCrowdPoints);

		if (adjustment == 0)
		{
			return;
		}
		mCrowdPoints += adjustment;

		// With 15 points and a target of 30 the meter animation is held at half its length; at or
		// past the target the meter is full and the star plays to its end.
		float scoreRatio = (float)mCrowdPoints / (float)mGameState.targetCrowdPoints;
		scoreMeter.Play("Base", 0, Mathf.Clamp (scoreRatio, 0f, 1f));
		scoreText.text = mCrowdPoints.ToString ();

		if (scoreRatio >= 1f && scoreStar)
		{
			scoreStar.Play ("Base", 0, 1.0f);
		}
	}

	public void AddCardIDToDeck(int cardID)
	{
		mDeckCardIDs.Add (cardID);
	}

	public void AddCardIDToDiscard(int cardID)
	{
		mDiscardCardIDs.Add (cardID);
	}

	/// <summary>
	/// The first space-separated token of each line is a card ID; Convert.ToInt32 throws if that
	/// token is not a number. Hero cards go to the hero IDs, where a later hero of the same type
	/// replaces an earlier one, and every other card goes into the deck.
	/// </summary>
	public void PopulateDeck(TextAsset deck)
	{
		mDeckCardIDs.Clear ();

		string[] lines = deck.text.Split ('\n');
		for (int lineIndex = 0; lineIndex < lines.Length; lineIndex++)
		{
			// Splitting on '\n' leaves a trailing '\r' on files with CRLF line endings, so both
			// characters are trimmed.
			char[] trimmers = { '\n', '\r' };
			string line = lines[lineIndex].Trim (trimmers);

			// Check for an empty line.
			if (line.Length == 0 || line[0] == ' ')
			{
				continue;
			}

			string idAsString = line.Split (' ')[0];
			int id = System.Convert.ToInt32 (idAsString);

			CardData cardData = mCardDatabase.GetDataForCardID (id);
			if (cardData.isHero)
			{
				if (cardData.type == CardData.Type.kRhythmBass)
				{
					mHeroBassCardID = id;
				}
				else if (cardData.type == CardData.Type.kRhythmDrum)
				{
					mHeroDrumCardID = id;
				}
			}
			else
			{
				mDeckCardIDs.Add (id);
			}
		}

		// Only the bass hero sets the avatar genre, and any genre other than electronic or hip hop
		// gets the rock materials. If there is no bass hero, the portrait materials are not set
		// here.
		if (mHeroBassCardID != -1)
		{
			CardData heroBassData = mCardDatabase.GetDataForCardID (mHeroBassCardID);
			mAvatarGenre = heroBassData.genre;

			if (mAvatarGenre == CardData.Genre.kElectronic)
			{
				portraitMatOn = onMatElec;
				portraitMatOff = offMatElec;
			}
			else if (mAvatarGenre == CardData.Genre.kHipHop)
			{
				portraitMatOn = onMatHipHop;
				portraitMatOff = offMatHipHop;
			}
			else
			{
				portraitMatOn = onMatRock;
				portraitMatOff = offMatRock;
			}

			UpdatePortraitOnOff (GameState.State.kStarting);

			// Material switchers whose thisPlayer flag matches this player's tag are refreshed
			// once the genre is known.
			var materialSwitchers = FindObjectsOfType (typeof (PlayerMaterialSwitcher))
				as PlayerMaterialSwitcher[];
			
			bool thisPlayer = gameObject.CompareTag ("ThisPlayer");
			foreach (var switcher in materialSwitchers)
			{
				if (thisPlayer == switcher.thisPlayer)
				{
					switcher.UpdateMaterial ();
				}
			}
		}

		UpdateDeckCount ();
	}

	public CardData.Genre AvatarGenre()
	{
		return mAvatarGenre;
	}

	/// <summary>
	/// Each step moves a random remaining ID into a new list, so every order is equally likely. In
	/// a scripted demo the deck keeps its file order.
	/// </summary>
	public void ShuffleDeckAndDrawHand()
	{
		// Shuffle here.
		if (!GlobalManager <GameSetup>.Instance.scriptedDemo)
		{
			List <int> shuffledDeck = new List<int> ();
			while (mDeckCardIDs.Count > 0)
			{
				int toMoveIndex = UnityEngine.Random.Range (0, mDeckCardIDs.Count);
				shuffledDeck.Add (mDeckCardIDs [toMoveIndex]);
				mDeckCardIDs.RemoveAt (toMoveIndex);
			}
			mDeckCardIDs = shuffledDeck;
		}

		// The error is only logged; DrawCard does nothing on an empty deck, so the hand just comes
		// out smaller.
		if (mDeckCardIDs.Count < mGameState.startingHandSize)
		{
			Debug.LogError ("Not enough cards in a deck to make a starting hand!");
		}

		// On the initial deal the draw coroutine reaches no wait, so each card is taken from the
		// top of the deck and placed in the hand during this loop.
		for (int cardIndex = 0; cardIndex < mGameState.startingHandSize; cardIndex++)
		{
			StartCoroutine (DrawCard (true));
		}

		if (mHeroBassCardID != -1)
		{
			InstantiateAndStoreHeroCard (mHeroBassCardID);
		}

		if (mHeroDrumCardID != -1)
		{
			InstantiateAndStoreHeroCard (mHeroDrumCardID);
		}
	}

	/// <summary>
	/// Builds a card owned by this player from the prefab, without putting it in the hand or on the
	/// board.
	/// </summary>
	Card CreateCardFromCardID(int cardID)
	{
		GameObject cardObject = Instantiate (mGameState.cardPrefab) as GameObject;

		Card cardAdded = cardObject.GetComponent <Card> ();
		cardAdded.SetFromCardID (cardID);
		cardAdded.SetOwner (this);

		return cardAdded;
	}
	
	/// <summary>
	/// The card is created only when a prep slot is open, and it always goes to the first one.
	/// </summary>
	public IEnumerator CreateAndQueueCardID(int cardID)
	{
		List <Slot> slots = mGameLayout.OpenPrepSlotsForPlayer (this);
		if (slots.Count > 0)
		{
			Card newCard = CreateCardFromCardID (cardID);
			// The player slot is always in index 0.
			yield return StartCoroutine (
				MoveNonBoardCardToSlot (newCard, slots [0], false));
		}
	}

	/// <summary>
	/// Takes the ID out of the deck, refreshes the count and adds the card to the hand. For this
	/// player's later draws, the card is shown in its preview pose for 2 seconds with its collider
	/// off, so it cannot be picked while shown.
	/// </summary>
	IEnumerator DrawCardAtDeckPosition(int position, bool isInitialDeal)
	{
		if (mDeckCardIDs.Count <= position)
		{
			Debug.LogError ("Trying to draw a card at position \"" + position +
				"\" from a deck with only " + mDeckCardIDs.Count + " cards!");
			yield break;
		}

		int cardID = mDeckCardIDs [position];
		mDeckCardIDs.RemoveAt (position);

		UpdateDeckCount ();

		Card cardAdded = CreateCardFromCardID (cardID);

		AddCardToHand (cardAdded);

		if (!isInitialDeal && gameObject.CompareTag ("ThisPlayer"))
		{
			cardAdded.SetColliderEnabled (false);
			cardAdded.SetActiveXfm (cardAdded.PreviewXfm ());
			GameAudio.Instance.PlayEvent ("card_reveal");
			yield return new WaitForSeconds (2f);
			cardAdded.SetActiveXfm (null);
			cardAdded.SetColliderEnabled (true);
		}
	}

	public IEnumerator DrawCard(bool isInitialDeal)
	{
		if (mDeckCardIDs.Count > 0)
		{
			// The deck is pre-shuffled!
			yield return StartCoroutine (DrawCardAtDeckPosition (0, isInitialDeal));
		}
	}

	/// <summary>
	/// Picks one riff card at random from the positions in the deck that hold riffs; does nothing
	/// if the deck has none.
	/// </summary>
	public IEnumerator DrawRandomSample()
	{
		List <int> deckSamplePositions = new List<int> ();
		for (int deckIndex = 0; deckIndex < mDeckCardIDs.Count; deckIndex++)
		{
			int cardID = mDeckCardIDs [deckIndex];
			CardData cardData = mCardDatabase.GetDataForCardID (cardID);
			if (cardData.type == CardData.Type.kRiff)
			{
				deckSamplePositions.Add (deckIndex);
			}
		}

		if (deckSamplePositions.Count > 0)
		{
			int positionInDeck = deckSamplePositions [UnityEngine.Random.Range (0, deckSamplePositions.Count)];
			yield return StartCoroutine (DrawCardAtDeckPosition (positionInDeck, false));
		}
	}

	/// <summary>
	/// The card leaves the hand list before it dies, so the new layout leaves it out.
	/// </summary>
	IEnumerator Discard(Card card)
	{
		mHandCards.Remove (card.gameObject);

		yield return StartCoroutine (card.Die (false));

		EvenlyDistributeCardsInHand ();
	}

	public IEnumerator DiscardRandom()
	{
		if (mHandCards.Count > 0)
		{
			int discardComponentPos = UnityEngine.Random.Range (0, mHandCards.Count);
			Card card = mHandCards [discardComponentPos].GetComponent<Card> ();
			yield return Discard (card);
		}
	}

	/// <summary>
	/// Only riff cards in the hand can be picked.
	/// </summary>
	public IEnumerator DiscardRandomSample()
	{
		List <Card> samples = new List<Card> ();
		foreach (GameObject cardObj in mHandCards)
		{
			Card card = cardObj.GetComponent<Card> ();
			if (card.Data().type == CardData.Type.kRiff)
			{
				samples.Add (card);
			}
		}
		if (samples.Count > 0)
		{
			Card card = samples [UnityEngine.Random.Range (0, samples.Count)];
			yield return Discard (card);
		}
	}

	/// <summary>
	/// The hero is parented to the hand transform but is not added to mHandCards, so the hand
	/// layout ignores it and StoreHeroCard gives it a fixed pose.
	/// </summary>
	void InstantiateAndStoreHeroCard(int cardID)
	{
		GameObject cardObject = Instantiate (mGameState.cardPrefab) as GameObject;

		Card cardAdded = cardObject.GetComponent <Card> ();
		cardAdded.SetFromCardID (cardID);
		cardAdded.SetOwner (this);

		cardAdded.transform.parent = handXfm;
		cardAdded.SetIsOnBoard (false);

		StoreHeroCard (cardAdded);
	}

	/// <summary>
	/// Only bass and drum cards are stored; a card of any other type is ignored.
	/// </summary>
	public void StoreHeroCard(Card heroCard)
	{
		switch (heroCard.Data().type)
		{
		case CardData.Type.kRhythmBass:
			mHeroBassCard = heroCard;
			heroCard.SetBaseXfm (new Card.CardXfm (heroBassXfm.position, heroBassXfm.rotation));
			break;
		case CardData.Type.kRhythmDrum:
			mHeroDrumCard = heroCard;
			heroCard.SetBaseXfm (new Card.CardXfm (heroDrumXfm.position, heroDrumXfm.rotation));
			break;
		}
	}

	/// <summary>
	/// The layout runs after the add, so the new card takes its place in the fan.
	/// </summary>
	public void AddCardToHand(Card card)
	{
		card.transform.parent = handXfm;
		mHandCards.Add (card.gameObject);
		EvenlyDistributeCardsInHand ();
		card.SetIsOnBoard (false);
	}

	public List<Card> CardsInHand()
	{
		List <Card> cards = new List<Card> ();
		mHandCards.ForEach (obj => {
			cards.Add (obj.GetComponent <Card>());
		});
		return cards;
	}

	public bool HasCardInHand(Card card)
	{
		return mHandCards.Contains (card.gameObject);
	}

	/// <summary>
	/// Only hand cards are destroyed here; hero and board cards are left alone.
	/// </summary>
	void OnDestroy()
	{
		foreach (GameObject card in mHandCards)
		{
			DestroyImmediate (card);
		}
	}

	/// <summary>
	/// Resources grow by one per turn up to the cap: 9 becomes 10, and 10 stays 10.
	/// </summary>
	public void StartTurn(bool canDraw)
	{
		mCardsUsedThisTurn.Clear ();

		mTotalResources = Mathf.Min (mTotalResources + 1, sMaxResources);
		mRemainingResourcesThisTurn = mTotalResources;

		StartCoroutine (StartTurnAsync(canDraw));
	}

	/// <summary>
	/// Start-of-turn triggers run in the layout's order, each one finishing before the next; the
	/// draw comes after them and TurnReady comes last, so listeners see the drawn card.
	/// </summary>
	IEnumerator StartTurnAsync(bool canDraw)
	{
		List <Card> cardsInOrder = mGameLayout.CardsInOrderOwnedBy (this);

		foreach (Card card in cardsInOrder)
		{
			yield return StartCoroutine (card.FireActivityTrigger (CardActivity.Trigger.kStartTurn, null));
		}
		if (canDraw)
		{
			yield return StartCoroutine (DrawCard (false));
		}
		if (TurnReady != null)
		{
			TurnReady ();
		}
	}

	/// <summary>
	/// Detaches the card from the hand or hero spot and charges its cost if asked. Rhythm and riff
	/// cards go into the slot with prepping status; action cards fire their play trigger and die;
	/// effect cards also attach their ID to the slot's card as an effect before dying.
	/// </summary>
	public IEnumerator MoveNonBoardCardToSlot(Card card, Slot slot, bool useResources)
	{
		bool fromHand = HasCardInHand (card);
		if (fromHand)
		{
			mHandCards.Remove (card.gameObject);
			EvenlyDistributeCardsInHand ();
		}
		else if (card == mHeroBassCard)
		{
			mHeroBassCard = null;
		}
		else if (card == mHeroDrumCard)
		{
			mHeroDrumCard = null;
		}
		else
		{
			if (useResources)
			{
				Debug.LogError ("There's a card that's new to the board, but it's " +
					"not from the hand, it's not a hero card, and it still costs resources!");
			}
		}

		if (useResources)
		{
			mRemainingResourcesThisTurn -= card.Data().cost;
		}

		card.SetIsOnBoard (true);

		card.SetBaseXfm (slot.GetCardHoverXfm (card.Owner()));

		// Read before the slot is assigned, so the play trigger gets the slot's earlier card.
		Card slotCard = mGameLayout.CardInSlot (slot);

		switch (card.Data().type)
		{
		case CardData.Type.kRhythmDrum:
		case CardData.Type.kRhythmBass:
		case CardData.Type.kRiff:
			card.AddStatus (CardStatus.kPrepping);
			mGameLayout.AssignCardToSlot (card, slot);
			GameAudio.Instance.PlayEvent ("intoQueue");
			yield return StartCoroutine(card.FireActivityTrigger (CardActivity.Trigger.kPlay, slotCard));
			break;
		case CardData.Type.kAction:
			GameAudio.Instance.PlayCard (card.CardID ());
			card.SetBaseXfm (slot.GetCardHoverXfm (card.Owner ()));
			yield return new WaitForSeconds (1.0f);
			yield return StartCoroutine (card.FireActivityTrigger (CardActivity.Trigger.kPlay, slotCard));
			yield return StartCoroutine(card.Die (false));
			break;
		case CardData.Type.kEffect:
			GameAudio.Instance.PlayCard (card.CardID ());
			card.SetBaseXfm (slot.GetCardHoverXfm (card.Owner ()));
			yield return new WaitForSeconds (1.0f);
			yield return StartCoroutine (card.FireActivityTrigger (CardActivity.Trigger.kPlay, slotCard));
			slotCard.AddEffect (card.CardID ());
			yield return StartCoroutine(card.Die (false));
			break;
		}
	}

	/// <summary>
	/// Clash: a card with power 3 against an opponent's 2 ends at 1 and the other at -1, which is
	/// removed, so the card takes the slot. At 2 against 2 both reach 0; the slot's card is removed
	/// and the moving card still enters with 0 power. At 2 against 3 the moving card dies. An own
	/// card in the slot is set to zero power and replaced.
	/// </summary>
	public IEnumerator MoveCardFromQueueToMixSlot(Card card, Slot slot)
	{
		card.SetBaseXfm (slot.GetCardHoverXfm (card.Owner ()));

		Card slotCard = mGameLayout.CardInSlot (slot);
		if (slotCard)
		{
			// Both powers are read before either is changed, so the damage is dealt at the same
			// time.
			int cardPower = card.CurrentPower ();
			int slotCardPower = slotCard.CurrentPower ();

			if (slotCard.Owner () != this)
			{
				card.SetActiveXfm (slot.GetCardBattleXfm (card.Owner ()));
				slotCard.SetActiveXfm (slot.GetCardBattleXfm (slotCard.Owner ()));

				yield return new WaitForSeconds (1f);

				card.AdjustPower (-slotCardPower);
				slotCard.AdjustPower (-cardPower);

				GameAudio.Instance.PlayEvent ("clash");

				// Only a card that had positive power before the clash fires its damage trigger.
				if (cardPower > 0)
				{
					yield return StartCoroutine (
						card.FireActivityTrigger (CardActivity.Trigger.kDealDamage, slotCard));
				}
				if (slotCardPower > 0)
				{
					yield return StartCoroutine (
						slotCard.FireActivityTrigger (CardActivity.Trigger.kDealDamage, card));
				}
				yield return new WaitForSeconds (1f);
				
				card.SetActiveXfm (null);
				slotCard.SetActiveXfm (null);
			}
			else
			{
				slotCard.AdjustPower (-slotCardPower);
			}

			if (slotCard.CurrentPower () <= 0)
			{
				if (slotCard.Owner () != this)
				{
					GameAudio.Instance.PlayEvent ("Crowd/crowd_oneoff");
				}
				mGameLayout.RemoveCard (slotCard);
				yield return StartCoroutine (
					slotCard.FireActivityTrigger (CardActivity.Trigger.kExitMix, null));
				yield return StartCoroutine (slotCard.Die (true));
				slotCard = null;
			}

			if (slotCard)
			{
				mGameLayout.RemoveCard (card);
				yield return StartCoroutine (card.Die (true));
				card = null;
			}
		}

		if (card)
		{
			mGameLayout.AssignCardToSlot (card, slot);
			yield return StartCoroutine (
				card.FireActivityTrigger (CardActivity.Trigger.kEnterMix, null));
			// Recorded so that GetUsableCards leaves the card out for the rest of the turn.
			mCardsUsedThisTurn.Add (card);
		}
	}

	/// <summary>
	/// Cards the layout does not know, from the hand or a hero spot, are played and charged; board
	/// cards move from the queue to the mix. CardMoveDone is raised after either path ends.
	/// </summary>
	public IEnumerator MoveCardToSlot(Card card, Slot slot)
	{
		if (!mGameLayout.CardIsOnBoard (card))
		{
			yield return StartCoroutine (MoveNonBoardCardToSlot (card, slot, true));
		}
		else
		{
			yield return StartCoroutine (MoveCardFromQueueToMixSlot (card, slot));
		}

		if (CardMoveDone != null)
		{
			CardMoveDone ();
		}
	}

	/// <summary>
	/// TurnEnd is raised before any scoring starts.
	/// </summary>
	public void FinishTurn()
	{
		if (TurnEnd != null)
		{
			TurnEnd ();
		}

		StartCoroutine (FinishTurnAsync ());
	}

	/// <summary>
	/// Three passes run over the owned cards in layout order: scoring and decay, then removal of
	/// spent cards, then end-of-turn triggers. A muted card in the scoring area does not score but
	/// still decays, and the mute is lifted after this one turn. The GameState is advanced only
	/// when all three passes are done.
	/// </summary>
	IEnumerator FinishTurnAsync()
	{
		GameAudio.Instance.PlayEvent ("endTurn");

		// Kept so the points scored this turn can be passed to the score sound.
		int startingCrowdPoints = mCrowdPoints;
		int numScoredCards = 0;
		foreach (Card card in mGameLayout.CardsInOrderOwnedBy (this))
		{
			if (mGameLayout.CardIsInScoringArea(card))
			{
				if (! card.HasStatus (CardStatus.kMuted))
				{
					AdjustCrowdPoints (card.CurrentCrowdPoints ());
					card.ReactToScoring ();

					if (card.CurrentCrowdPoints () > 0)
					{
						RunScoreFx (card);
					}
					// The count of cards scored so far this turn is passed to the sound.
					GameAudio.Instance.PlayCardScoreSfx (numScoredCards);
					numScoredCards++;

					yield return (StartCoroutine(
						card.FireActivityTrigger (CardActivity.Trigger.kScore, null)));

					yield return new WaitForSeconds (0.5f);
				}
				if (mGameState.cardDecay)
				{
					card.AdjustPower (-1);
				}
			}
			if (card.HasStatus (CardStatus.kMuted))
			{
				card.RemoveStatus (CardStatus.kMuted);
				yield return new WaitForSeconds (0.5f);
			}
		}

		// The list is fetched again, so it reflects changes made during the scoring pass.
		foreach (Card card in mGameLayout.CardsInOrderOwnedBy (this))
		{
			if ((mGameLayout.CardIsInScoringArea(card) && card.CurrentPower () <= 0))
			{
				bool wasInTheMix = mGameLayout.CardIsInScoringArea(card);
				mGameLayout.RemoveCard (card);
				if (wasInTheMix)
				{
					yield return (StartCoroutine(
						card.FireActivityTrigger (CardActivity.Trigger.kExitMix, null)));
				}
				yield return StartCoroutine (card.Die (true));
			}
			// Prepping ends at the end of the owner's turn, so cards queued this turn can be used
			// next turn.
			if (card.HasStatus (CardStatus.kPrepping))
			{
				card.RemoveStatus (CardStatus.kPrepping);
				yield return new WaitForSeconds (0.5f);
			}
		}

		foreach (Card card in mGameLayout.CardsInOrderOwnedBy (this))
		{
			yield return StartCoroutine (
				card.FireActivityTrigger (CardActivity.Trigger.kEndTurn, null));
		}

		int pointsScored = mCrowdPoints - startingCrowdPoints;
		GameAudio.Instance.PlayScoreSfx (pointsScored, this);
		yield return new WaitForSeconds (1.0f);
		mGameState.Advance ();
	}

	/// <summary>
	/// Fans the hand along an arc of radius 10. With 3 cards centerIndex is 1, so the offsets -1, 0
	/// and 1 give angles of -5°, 0° and 5°, and z = 10·(cos−1) bends the ends back. With 2 cards
	/// the angles are ±5°, and a single card gets 0°. Each card sits 0.01 higher than the one
	/// before so they stack, and the OtherPlayer hand is turned 180° about z.
	/// </summary>
	void EvenlyDistributeCardsInHand()
	{
		bool rotate180 = gameObject == GameObject.FindGameObjectWithTag ("OtherPlayer");
		float extraZRot = (rotate180 ? 180f : 0f) - 5f;

		int cardCount = mHandCards.Count;

		float centerIndex = (cardCount + 1) / 2f - 1f;
		float arcRadius = 10.0f;

		for (int cardIndex = 0; cardIndex < cardCount; cardIndex++)
		{
			float offset = cardIndex - centerIndex;
			float percentFromCenter = (centerIndex == 0) ? 0f : offset / centerIndex;
			float arcOffset = percentFromCenter * 5f;

			Vector3 posInArc;
			posInArc.x = arcRadius * Mathf.Sin (arcOffset * Mathf.Deg2Rad);
			posInArc.y = cardIndex * 0.01f;
			posInArc.z = arcRadius * (Mathf.Cos (arcOffset * Mathf.Deg2Rad) - 1f);

			Vector3 worldPos = handXfm.TransformPoint (posInArc.x, posInArc.y, posInArc.z);
			Quaternion localRot = Quaternion.Euler (
				0.0f, arcOffset, extraZRot);
			Quaternion worldRot = handXfm.rotation * localRot;

			Card.CardXfm cardXfm = new Card.CardXfm (worldPos, worldRot);
			mHandCards [cardIndex].GetComponent <Card> ().SetBaseXfm (cardXfm);
		}
	}

	/// <summary>
	/// Hand and hero cards are dropped if their cost exceeds the remaining resources. Board cards
	/// are added only after that check, so cost never removes them, but prepping cards, cards used
	/// this turn and cards with no valid slot are then removed from the whole list.
	/// </summary>
	public List<Card> GetUsableCards()
	{
		List<Card> cardsInHand = CardsInHand ();
		if (mHeroBassCard)
		{
			cardsInHand.Add (mHeroBassCard);
		}
		if (mHeroDrumCard)
		{
			cardsInHand.Add (mHeroDrumCard);
		}
		cardsInHand.RemoveAll (new Predicate<Card> ((card) => {
			return card.Data().cost > mRemainingResourcesThisTurn;
		}));

		cardsInHand.AddRange (mGameLayout.CardsOwnedBy (this));
		cardsInHand.RemoveAll (new Predicate<Card> ((card) => {
			return card.HasStatus (CardStatus.kPrepping);
		}));
		cardsInHand.RemoveAll (new Predicate<Card> ((card) => {
			return mCardsUsedThisTurn.Contains (card);
		}));
		cardsInHand.RemoveAll (new Predicate<Card> ((card) => {
			return ! mGameLayout.CardHasValidSlots (card);
		}));
		return cardsInHand;
	}

	public GamePlayer Opponent()
	{
		return mGameState.OpponentOfPlayer (this);
	}

	/// <summary>
	/// Returns false when no card meets the criteria. Otherwise CardTargetNeeded is raised with the
	/// candidates and true is returned, whether or not anything listens. SetTargetedCard stores the
	/// choice, and FinishTargetMode returns and clears it.
	/// </summary>
	public bool StartTargetMode(CardActivity activity)
	{
		if (mTargetedCard != null)
		{
			Debug.LogError ("Redundant StartTargetMode calls without a FinishTargeting!");
			mTargetedCard = null;
		}

		List <Card> cardsMatchingCriteria =
			mGameLayout.CardsMatchingCriteria (activity.targetCriteria, this);
		if (cardsMatchingCriteria.Count == 0)
		{
			// No valid cards.
			return false;
		}

		if (CardTargetNeeded != null)
		{
			CardTargetNeeded (activity, cardsMatchingCriteria);
		}

		return true;
	}

	public void SetTargetedCard(Card card)
	{
		mTargetedCard = card;
	}

	public bool HasTargetedCard()
	{
		return mTargetedCard != null;
	}
	
	public Card FinishTargetMode()
	{
		Card card = mTargetedCard;
		mTargetedCard = null;

		return card;
	}

	void UpdateDeckCount()
	{
		if (deckCount)
		{
			deckCount.text = System.Convert.ToString (mDeckCardIDs.Count);
		}
	}

	/// <summary>
	/// The effect flies from the card toward the score text at its own height and is destroyed when
	/// it arrives.
	/// </summary>
	void RunScoreFx(Card card)
	{
		GameObject fx = Instantiate (cardScoreFxPrefab) as GameObject;
		fx.transform.position = card.ScoreFXSpawnPosition ();
		fx.SetActive (true);
		TransformChaser chaser = fx.GetComponent <TransformChaser> ();
		Vector3 targetPos = scoreText.transform.position;
		targetPos.y = fx.transform.position.y;
		chaser.SetTarget (targetPos, fx.transform.rotation);
		chaser.Arrival += () => {
			fx.SetActive (false);
			Destroy (fx);
		};
	}
}
