/*
 * Plays the computer player, driven by GamePlayer events. On TurnReady it waits, then repeatedly
 * scores every usable card in every valid slot, moves the best card, and stops when no move scores
 * above zero; it then calls FinishTurn. On CardTargetNeeded it picks the card with the highest
 * estimated net value. Scores come from ValueOfCardWithStats, and activity effects are estimated
 * by running their results on local copies of the numbers. Any change to the opponent's side
 * counts with its sign flipped.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PlayerStrategy : MonoBehaviour
{
	private GamePlayer mGamePlayer;
	private GameLayout mGameLayout;
	private CardDatabase mCardDatabase;

	void Awake()
	{
		mGamePlayer = GetComponent<GamePlayer>();
		// Subscribing in Awake requires a GamePlayer on the same GameObject.
		mGamePlayer.TurnReady += StartTurnStrategy;
		mGamePlayer.CardTargetNeeded += StartCardTargetingStrategy;

		mGameLayout = GameObject.FindGameObjectWithTag("GameController").GetComponent<GameLayout>();
		// The CardDatabase is read from the same object that holds GameLayout, which is tagged
		// GameController.
		mCardDatabase = mGameLayout.gameObject.GetComponent<CardDatabase>();
	}

	void StartTurnStrategy()
	{
		StartCoroutine(RunTurnStrategyAsync());
	}

	IEnumerator RunTurnStrategyAsync()
	{
		yield return new WaitForSeconds(1.0f);

		// Usable cards are read again after every move, because each move changes the board and
		// the hand.
		while(true)
		{
			List<Card> cards = mGamePlayer.GetUsableCards();
			if(cards.Count > 0)
			{
				KeyValuePair<Card, Slot> best = FindBestMove(cards);

				// Key is null when no move scores strictly above zero, and that ends the turn.
				if(best.Key != null)
				{
					Card card = best.Key;
					Slot slot = best.Value;

					// A card still in hand is shown in preview for two seconds before it moves; a
					// card already on the board moves at once.
					if(!mGameLayout.CardIsOnBoard(card))
					{
						card.SetActiveXfm(card.PreviewXfm());
						yield return new WaitForSeconds(2.0f);
						card.SetActiveXfm(null);
					}

					// Waits for the move to finish before scoring the next one.
					yield return StartCoroutine(mGamePlayer.MoveCardToSlot(card, slot));

					yield return new WaitForSeconds(1.0f);
				}
				else
				{
					break;
				}
			}
			else
			{
				break;
			}
		}

		mGamePlayer.FinishTurn();
	}

	KeyValuePair<Card, Slot> FindBestMove(List<Card> usableCards)
	{
		// Starting at zero means a move scoring zero or less is never picked.
		float maxNetValue = 0.0f;
		Card bestCard = null;
		Slot bestSlot = null;

		foreach(Card usable in usableCards)
		{
			KeyValuePair<Slot, float> best = FindBestSlotForCard(usable);
			// The strict comparison keeps the first of several equal-valued cards.
			if(best.Value > maxNetValue)
			{
				maxNetValue = best.Value;
				bestCard = usable;
				bestSlot = best.Key;
			}
		}

		return(new KeyValuePair<Card, Slot>(bestCard, bestSlot));
	}

	KeyValuePair<Slot, float> FindBestSlotForCard(Card card)
	{
		float maxNetValue = 0.0f;
		Slot bestSlot = null;

		List<Slot> validSlots = mGameLayout.ValidSlotsForCard(card);
		foreach(Slot slot in validSlots)
		{
			float net = NetValueOfMove(card, slot);
			if(net > maxNetValue)
			{
				maxNetValue = net;
				bestSlot = slot;
			}
		}

		// Returns a null slot with value 0 when no valid slot scores above zero.
		return(new KeyValuePair<Slot, float>(bestSlot, maxNetValue));
	}

	float NetValueOfMove(Card card, Slot slot)
	{
		// Null when the slot is empty.
		Card replacedCard = mGameLayout.CardInSlot(slot);

		switch(card.Data().type)
		{
		case CardData.Type.kRhythmDrum:
		case CardData.Type.kRhythmBass:
		case CardData.Type.kRiff:
			{
				int cp = card.CurrentCrowdPoints();
				int power = card.CurrentPower();
				bool muted = card.HasStatus(CardStatus.kMuted);

				// A card played from hand is scored as its own stats plus any play-triggered
				// activity; the occupant of the slot is not counted.
				if(!mGameLayout.CardIsOnBoard(card))
				{
					float activityNet = 0.0f;

					if(card.Data().activity.HasValue)
					{
						CardActivity activity = card.Data().activity.Value;
						if(activity.trigger == CardActivity.Trigger.kPlay)
						{
							CardActivityContext context = new CardActivityContext(card, null, slot);
							activityNet += NetIfRunningActivity(activity, context);
						}
					}

					return(ValueOfCardWithStats(cp, power, muted) + activityNet);
				}

				int targetCP = replacedCard ? replacedCard.CurrentCrowdPoints() : 0;
				int targetPower = replacedCard ? replacedCard.CurrentPower() : 0;
				bool targetIsMuted = replacedCard ? replacedCard.HasStatus(CardStatus.kMuted) : false;
				if(!replacedCard)
				{
					return(ValueOfCardWithStats(cp, power, muted));
				}
				else if(replacedCard.Owner() == mGamePlayer)
				{
					// Replacing one of our own cards scores only the gain over the card it
					// replaces.
					return(ValueOfCardWithStats(cp, power, muted) - ValueOfCardWithStats(targetCP, targetPower, targetIsMuted));
				}
				else
				{
					// Against an opponent card, the higher power wins. If the target is stronger,
					// the score is the value the target loses when its power drops by ours.
					// Otherwise the score is our card at reduced power plus the target's full
					// value; for example, our power 3 against a target with power 1 and 4 CP adds
					// value(4, 1) = 1 + 2 = 3.
					if(targetPower > power)
						return(ValueOfCardWithStats(targetCP, targetPower, targetIsMuted) - ValueOfCardWithStats(targetCP, targetPower - power, targetIsMuted));
					else
						return(ValueOfCardWithStats(cp, power - targetPower, muted) + ValueOfCardWithStats(targetCP, targetPower, targetIsMuted));
				}
			}
		case CardData.Type.kEffect:
			// Effects score a flat +2 on our own card's slot and −2 on the opponent's.
			return(replacedCard.Owner() == mGamePlayer ? 2.0f : -2.0f);
		case CardData.Type.kAction:
			{
				// Action cards are expected to carry an activity; Nullable.Value throws if they
				// don't.
				CardActivity activity = card.Data().activity.Value;
				CardActivityContext context = new CardActivityContext(card, replacedCard, slot);
				return(NetIfRunningActivity(activity, context));
			}
		}

		// Any other card type scores 0, so it is never picked.
		return(0.0f);
	}

	void StartCardTargetingStrategy(CardActivity activity, List<Card> cards)
	{
		float maxValue = 0.0f;
		Card bestCard = null;

		foreach(Card card in cards)
		{
			float value = NetIfApplyingActivityToCard(activity, card);
			// The null check makes the first card the starting pick even when its value is
			// negative, so a non-empty list always yields a target; an empty list passes null.
			if(!bestCard || value > maxValue)
			{
				maxValue = value;
				bestCard = card;
			}
		}

		mGamePlayer.SetTargetedCard(bestCard);
	}

	float ValueOfCardWithStats(int cp, int power, bool muted)
	{  
		// Power counts in full unless the card is muted, and each point of power adds half of the
		// previous CP share. For example, 8 CP and power 2 unmuted gives 2 + 4 + 2 = 8, or 6 when
		// muted; power 0 gives 0 whatever the CP.
		float net = muted ? 0.0f : power;
		float powerCP = (float)cp;
		for(int p = 0; p < power; p++)
		{
			powerCP *= 0.5f;
			net += powerCP;
		}
		return(net);
	}

	float NetIfRunningActivity(CardActivity activity, CardActivityContext context)
	{
		switch(activity.targeter.Key)
		{
		case CardActivity.TargeterType.kPlayer:
			// If the targeter value converts to true, the card's owner is targeted; if false, the
			// owner's opponent.
			if(System.Convert.ToBoolean(activity.targeter.Value))
				return(NetIfApplyingActivityToPlayer(activity, context.self.Owner()));
			else
				return(NetIfApplyingActivityToPlayer(activity, context.self.Owner().Opponent()));

		case CardActivity.TargeterType.kAuto:
			return(NetIfApplyingActivityToCard(activity, context.target));

		// Adds up the net for every card next to the slot.
		case CardActivity.TargeterType.kAdjacent:
			{
				float maxVal = 0.0f;
				List<Card> adjCards = mGameLayout.CardsAdjacentToSlot(context.currentSlot);
				foreach(Card card in adjCards)
				{
					maxVal += NetIfApplyingActivityToCard(activity, card);
				}
				return(maxVal);
			}

		case CardActivity.TargeterType.kInFront:
			{
				Card cardInFront = mGameLayout.CardInFrontOfSlot(context.currentSlot);
				// An empty space in front falls through to the final return of 0.
				if(cardInFront)
					return(NetIfApplyingActivityToCard(activity, cardInFront));
			}
			break;

		default:
			{
				float maxVal = 0.0f;
				// Every other targeter adds up the net over the cards that match targetCriteria
				// relative to the owner.
				List<Card> criteriaCards = mGameLayout.CardsMatchingCriteria(activity.targetCriteria, context.self.Owner());
				foreach(Card card in criteriaCards)
				{
					maxVal += NetIfApplyingActivityToCard(activity, card);
				}
				return(maxVal);
			}
		}

		return(0.0f);
	}

	float NetIfApplyingActivityToPlayer(CardActivity activity, GamePlayer player)
	{
		int cp = player.CrowdPoints;
		int cardCount = player.CardsInHand().Count;

		// Player state counts 1 per CP and 1.5 per card in hand; for example, 10 CP and 4 cards
		// gives 16.
		float stateValueBefore = (float)cp + (1.5f * (float)cardCount);
		float cardValueAdded = 0.0f;

		for(int r = 0; r < activity.results.Count; r++)
		{
			KeyValuePair<CardActivity.ResultType, int> result = activity.results[r];

			switch(result.Key)
			{
			case CardActivity.ResultType.kDraw:
			case CardActivity.ResultType.kDrawRandomSamples:
				// The hand size never drops below zero.
				cardCount = Mathf.Max(0, cardCount + result.Value);
				break;

			case CardActivity.ResultType.kDrawToMatch:
				// Raises the hand to the opponent's size but never lowers it.
				cardCount = Mathf.Max(cardCount, player.Opponent().CardsInHand().Count);
				break;

			case CardActivity.ResultType.kQueueCardID:
				{
					CardData data = mCardDatabase.GetDataForCardID(result.Value);
					// A queued card adds the value of its printed stats, counted as unmuted.
					cardValueAdded += ValueOfCardWithStats(data.crowdPoints, data.power, false);
				}
				break;

			case CardActivity.ResultType.kAdjustCP:
				cp = Mathf.Max(cp + result.Value, 0);
				break;

			case CardActivity.ResultType.kSetCP:
				cp = Mathf.Max(result.Value, 0);
				break;

			default:
				Debug.LogWarning(string.Format("Bad ResultType \"{0}\"!", (int)result.Key));
				break;
			}
		}

		float stateValueAfter = (float)cp + (1.5f * (float)cardCount);

		float net = stateValueAfter - stateValueBefore + cardValueAdded;

		// The sign flips when the player is not us, so a loss for the opponent counts as a gain.
		return(player == mGamePlayer ? net : -net);
	}

	float NetIfApplyingActivityToCard(CardActivity activity, Card card)
	{
		int cp = card.CurrentCrowdPoints();
		int power = card.CurrentPower();
		bool muted = card.HasStatus(CardStatus.kMuted);

		bool destroyed = false;
		float cardValueLeft = 0.0f;

		float valueBefore = ValueOfCardWithStats(cp, power, muted);

		for(int r = 0; r < activity.results.Count; r++)
		{
			KeyValuePair<CardActivity.ResultType, int> result = activity.results[r];

			switch(result.Key)
			{
			case CardActivity.ResultType.kAdjustCP:
				cp += result.Value;
				break;
			case CardActivity.ResultType.kAdjustPower:
				power = Mathf.Max(power + result.Value, 0);
				break;
			case CardActivity.ResultType.kSetCP:
				cp = result.Value;
				break;
			case CardActivity.ResultType.kSetPower:
				power = Mathf.Max(result.Value, 0);
				break;
			case CardActivity.ResultType.kDestroy:
				destroyed = true;
				break;
			case CardActivity.ResultType.kReturnToHand:
				// Returning the card to hand subtracts the value of its printed stats, counted as
				// unmuted.
				cardValueLeft -= ValueOfCardWithStats(card.Data().crowdPoints, card.Data().power, false);
				break;
			case CardActivity.ResultType.kAddStatus:
				switch((CardStatus)result.Value)
				{
				case CardStatus.kMuted:
					muted = true;
					break;
				case CardStatus.kPrepping:
					// Adding Prepping subtracts the current CP, and removing it adds the CP back.
					cardValueLeft -= (float)cp;
					break;
				case CardStatus.kExclusive:
					break;

				default:
					Debug.LogWarning(string.Format("Bad CardStatus \"{0}\"!", result.Value));
					break;
				}
				break;

			case CardActivity.ResultType.kRemoveStatus:
				switch((CardStatus)result.Value)
				{
				case CardStatus.kMuted:
					muted = false;
					break;
				case CardStatus.kPrepping:
					cardValueLeft += (float)cp;
					break;
				case CardStatus.kExclusive:
					break;

				default:
					Debug.LogWarning(string.Format("Bad CardStatus \"{0}\"!", result.Value));
					break;
				}
				break;

			case CardActivity.ResultType.kMuteOrAdjustPower:
				// A card that is not yet muted gets muted; one already muted has its power
				// adjusted instead.
				if(muted)
					power += result.Value;
				else
					muted = true;
				break;

			case CardActivity.ResultType.kAbsorbPower:
				power = 0;
				cardValueLeft += power;
				break;

			default:
				Debug.LogWarning(string.Format("Bad ResultType \"{0}\"!", (int)result.Key));
				break;
			}
		}

		// A destroyed card is worth 0 afterwards, so the net becomes minus its current value plus
		// any cardValueLeft.
		float valueAfter = destroyed ? 0.0f : ValueOfCardWithStats(cp, power, muted);

		float net = valueAfter - valueBefore + cardValueLeft;

		// The sign flips when the card belongs to the opponent.
		return(card.Owner() == mGamePlayer ? net : -net);
	}
}
