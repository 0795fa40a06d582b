/*
 * Keeps a table of which card sits in each board slot and drives the slots' colors, owner lights
 * and effect objects from it. Awake builds that table and the light and effect lookups from the
 * serialized slot fields, so every slot lookup depends on Awake having run. Start colors the slots
 * and registers the component with the shared GameAudio instance; OnDestroy unregisters it.
 * AssignCardToSlot and RemoveCard keep the table, slot color, card transform, mix flag and owner
 * light in step. The query methods read the same table to filter cards, find neighbours and list
 * legal slots, and OnMidi lights the effect on the scoring slot whose card is playing.
 */
using System.Collections.Generic;
using UnityEngine;

public class GameLayout : MonoBehaviour, GameAudio.MidiHandler {
    [System.Serializable]
    public struct MixSlot {
        public Slot slot;
        public GameObject fxSmall;
        public GameObject fxMedium;
        public GameObject fxLarge;
        public GameObject thisPlayerLight;
        public GameObject otherPlayerLight;
    }

    public Slot[] thisPlayerSlots;
    public Slot[] otherPlayerSlots;
    public MixSlot[] mainSlots;
    public MixSlot bassSlot;
    public MixSlot drumSlot;
    public Slot actionSlot;

    /// <summary>
    /// Every slot the layout knows is a key, and a null value means the slot is empty; keys are
    /// only added in Awake, so indexing with any other slot throws KeyNotFoundException.
    /// </summary>
    Dictionary<Slot, Card> mLayout;
    /// <summary>
    /// Only scoring slots get entries here and in mOtherPlayerLights, and SwitchMixSlotLight checks
    /// ContainsKey so prep and action slots are skipped.
    /// </summary>
    Dictionary<Slot, GameObject> mThisPlayerLights;
    Dictionary<Slot, GameObject> mOtherPlayerLights;
    /// <summary>
    /// Each array holds small, medium and large at indices 0, 1 and 2; OnMidi indexes it with the
    /// MidiSize value cast to int, so that value must fall in 0..2.
    /// </summary>
    Dictionary<Slot, GameObject[]> mMixSlotFx;
    
    void Awake() {
        mLayout = new Dictionary<Slot, Card>();
        mThisPlayerLights = new Dictionary<Slot, GameObject>();
        mOtherPlayerLights = new Dictionary<Slot, GameObject>();
        mMixSlotFx = new Dictionary<Slot, GameObject[]>();

        // Indexer assignment rather than Add, so a slot listed twice just overwrites its entry
        // instead of throwing.
        foreach (Slot slot in thisPlayerSlots) {
            mLayout[slot] = null;
        }
        foreach (Slot slot in otherPlayerSlots) {
            mLayout[slot] = null;
        }
        foreach (MixSlot mixSlot in mainSlots) {
            mLayout[mixSlot.slot] = null;
            mThisPlayerLights[mixSlot.slot] = mixSlot.thisPlayerLight;
            mOtherPlayerLights[mixSlot.slot] = mixSlot.otherPlayerLight;

            // The order here fixes the index that a MIDI size selects.
            mMixSlotFx[mixSlot.slot] = new GameObject[3];
            mMixSlotFx[mixSlot.slot][0] = mixSlot.fxSmall;
            mMixSlotFx[mixSlot.slot][1] = mixSlot.fxMedium;
            mMixSlotFx[mixSlot.slot][2] = mixSlot.fxLarge;
        }
        mLayout[bassSlot.slot] = null;
        mThisPlayerLights[bassSlot.slot] = bassSlot.thisPlayerLight;
        mOtherPlayerLights[bassSlot.slot] = bassSlot.otherPlayerLight;
        mMixSlotFx[bassSlot.slot] = new GameObject[3];
        mMixSlotFx[bassSlot.slot][0] = bassSlot.fxSmall;
        mMixSlotFx[bassSlot.slot][1] = bassSlot.fxMedium;
        mMixSlotFx[bassSlot.slot][2] = bassSlot.fxLarge;

        mLayout[drumSlot.slot] = null;
        mThisPlayerLights[drumSlot.slot] = drumSlot.thisPlayerLight;
        mOtherPlayerLights[drumSlot.slot] = drumSlot.otherPlayerLight;
        mMixSlotFx[drumSlot.slot] = new GameObject[3];
        mMixSlotFx[drumSlot.slot][0] = drumSlot.fxSmall;
        mMixSlotFx[drumSlot.slot][1] = drumSlot.fxMedium;
        mMixSlotFx[drumSlot.slot][2] = drumSlot.fxLarge;

        // The action slot is only registered for occupancy; it has no lights or effects.
        mLayout[actionSlot] = null;
    }
    void Start() {
        foreach (Slot slot in thisPlayerSlots) {
            // Empty prep slots show kNumTypes, the same color ClearSlot restores when a prep slot
            // empties.
            slot.SetColor(CardData.Type.kNumTypes);
        }
        foreach (Slot slot in otherPlayerSlots) {
            slot.SetColor(CardData.Type.kNumTypes);
        }
        foreach (MixSlot mixSlot in mainSlots) {
            // Scoring slots get a fixed type color here, and ClearSlot never resets it.
            mixSlot.slot.SetColor(CardData.Type.kRiff);
        }
        bassSlot.slot.SetColor(CardData.Type.kRhythmBass);
        drumSlot.slot.SetColor(CardData.Type.kRhythmDrum);

        // From here on GameAudio calls OnMidi, which reads mLayout, so this must come after Awake.
        GameAudio.Instance.SetMidiHandler(this);
    }

    void OnDestroy() {
        // The truth check skips unregistering when no audio instance is alive at teardown.
        if (GameAudio.Instance) {
            GameAudio.Instance.SetMidiHandler(null);
        }
    }

    /// <summary>
    /// A player tagged ThisPlayer gets this player's queue and any other tag gets the other queue;
    /// the result is a new list, so callers may filter it freely.
    /// </summary>
    List<Slot> GetPrepSlotsForPlayer(GamePlayer player) {
        List<Slot> lst = new List<Slot>();

        if (player.CompareTag("ThisPlayer")) {
            for (int i = 0; i < thisPlayerSlots.Length; ++i) {
                lst.Add(thisPlayerSlots[i]);
            }
        } else {
            for (int i = 0; i < otherPlayerSlots.Length; ++i) {
                lst.Add(otherPlayerSlots[i]);
            }
        }

        return lst;
    }

    public void AssignCardToSlot(Card card, Slot slot) {
        // The clash is only logged; the old occupant is overwritten, not moved, and its light is
        // not switched off here.
        if (mLayout[slot] != null) {
            Debug.LogError("Redundant card placement in slot, overwriting!");
        }
        // Clearing the card's previous slot first keeps a card in at most one slot. Re-assigning a
        // card to its own slot logs the error above, clears the slot and places the card again.
        Slot curSlot = SlotContainingCard(card);
        if (curSlot) {
            ClearSlot(curSlot);
        }
        mLayout[slot] = card;
        slot.SetColor(card.Data().type);
        // The slot supplies a different transform depending on the card's owner.
        card.SetBaseXfm(slot.GetCardXfm(card.Owner()));
        card.SetIsInMixArea(SlotIsScoringArea(slot));

        // Only lights up for scoring slots, since prep and action slots have no light entries.
        SwitchMixSlotLight(slot, card.Owner(), true);
    }
    /// <summary>
    /// A card that is not on the board is ignored.
    /// </summary>
    public void RemoveCard(Card card) {
        Slot curSlot = SlotContainingCard(card);
        if (curSlot) {
            card.SetIsInMixArea(false);
            ClearSlot(curSlot);
        }
    }
    void ClearSlot(Slot slot) {
        if (mLayout[slot] != null) {
            // The owner comes from the card still in the slot, so the light must go off before the
            // entry is nulled.
            SwitchMixSlotLight(slot, mLayout[slot].Owner(), false);
        }
        if (!SlotIsScoringArea(slot)) {
            slot.SetColor(CardData.Type.kNumTypes);
        }
        mLayout[slot] = null;
    }

    /// <summary>
    /// Cards come back in dictionary enumeration order; use CardsInOrderOwnedBy when order matters.
    /// </summary>
    public List<Card> CardsOwnedBy(GamePlayer owner) {
        List<Card> output = new List<Card>();

        foreach (Card card in mLayout.Values) {
            if (card && card.Owner() == owner) {
                output.Add(card);
            }
        }

        return output;
    }
    public List<Card> CardsInOrderOwnedBy(GamePlayer owner) {
        List<Card> output = new List<Card>();

        // Fixed order: drum, the four main slots, bass, then the other player's queue and this
        // player's queue. mainSlots and both queue arrays need at least four entries or this
        // throws IndexOutOfRangeException.
        Slot[] orderedSlots = new[] {
            drumSlot.slot,
            mainSlots[0].slot,
            mainSlots[1].slot,
            mainSlots[2].slot,
            mainSlots[3].slot,
            bassSlot.slot,
            otherPlayerSlots[0],
            otherPlayerSlots[1],
            otherPlayerSlots[2],
            otherPlayerSlots[3],
            thisPlayerSlots[0],
            thisPlayerSlots[1],
            thisPlayerSlots[2],
            thisPlayerSlots[3]
        };

        foreach (Slot slot in orderedSlots) {
            Card card = mLayout[slot];
            if (card && card.Owner() == owner) {
                output.Add(card);
            }
        }

        return output;
    }

    /// <summary>
    /// Only main slots are searched and the first exclusive card found wins; bass and drum are not
    /// checked.
    /// </summary>
    Slot ExclusiveSlotInMix() {
        foreach (MixSlot mixSlot in mainSlots) {
            Card c = mLayout[mixSlot.slot];
            if (c && c.HasStatus(CardStatus.kExclusive)) {
                return mixSlot.slot;
            }
        }
        return null;
    }

    /// <summary>
    /// Starts from every card on the board and applies each criterion as a filter, so criteria
    /// combine with AND and an empty list returns all placed cards. Boolean criteria read their int
    /// as nonzero for true: kSameOwner with 1 keeps cards owned by ownerConsideredSame, with 0
    /// keeps everyone else's.
    /// </summary>
    public List<Card> CardsMatchingCriteria(List<KeyValuePair<CardActivity.TargetCriterion, int>> criteria, GamePlayer ownerConsideredSame) {
        List<Card> output = new List<Card>();
        foreach (Card card in mLayout.Values) {
            if (card != null) {
                output.Add(card);
            }
        }

        foreach (KeyValuePair<CardActivity.TargetCriterion, int> criterion in criteria) {
            switch (criterion.Key) {
                case CardActivity.TargetCriterion.kSameOwner: {
                        bool isSame = System.Convert.ToBoolean(criterion.Value);
                        output.RemoveAll((card) => {
                            return (card.Owner() == ownerConsideredSame) != isSame;
                        });
                        break;
                    }
                case CardActivity.TargetCriterion.kType: {
                        var type = (CardData.Type)criterion.Value;
                        output.RemoveAll((card) => {
                            return card.Data().type != type;
                        });
                        break;
                    }
                case CardActivity.TargetCriterion.kGenre: {
                        var genre = (CardData.Genre)criterion.Value;
                        output.RemoveAll((card) => {
                            return card.Data().genre != genre;
                        });
                        break;
                    }
                case CardActivity.TargetCriterion.kInstrumentation: {
                        // Instrumentation and unknown criteria remove nothing, so they never
                        // narrow the result.
                        Debug.LogWarning("Instrumentation criteria not used!");
                        break;
                    }
                case CardActivity.TargetCriterion.kInMix: {
                        bool isInMix = System.Convert.ToBoolean(criterion.Value);
                        output.RemoveAll((card) => {
                            // Each card costs a full slot scan through SlotContainingCard.
                            return CardIsInScoringArea(card) != isInMix;
                        });
                        break;
                    }
                default: {
                        break;
                    }
            }
        }

        return output;
    }

    /// <summary>
    /// A linear scan over all slots. Passing null returns the first empty slot found, since empty
    /// slots hold null.
    /// </summary>
    public Slot SlotContainingCard(Card card) {
        foreach (Slot slot in mLayout.Keys) {
            if (mLayout[slot] == card) {
                return slot;
            }
        }
        return null;
    }
    /// <summary>
    /// Neighbours are only looked for within the same row: index i yields the cards at i-1 and i+1
    /// when present, so slot 0 of a four-slot queue can only return the card at index 1. Bass, drum
    /// and action slots fall through to the warning and get an empty list.
    /// </summary>
    public List<Card> CardsAdjacentToSlot(Slot slot) {
        List<Card> output = new List<Card>();

        for (int i = 0; i < thisPlayerSlots.Length; ++i) {
            if (thisPlayerSlots[i] == slot) {
                if (i > 0 && mLayout[thisPlayerSlots[i - 1]]) {
                    output.Add(mLayout[thisPlayerSlots[i - 1]]);
                }
                if (i < (thisPlayerSlots.Length - 1) && mLayout[thisPlayerSlots[i + 1]]) {
                    output.Add(mLayout[thisPlayerSlots[i + 1]]);
                }
                return output;
            }
        }
        for (int i = 0; i < otherPlayerSlots.Length; ++i) {
            if (otherPlayerSlots[i] == slot) {
                if (i > 0 && mLayout[otherPlayerSlots[i - 1]]) {
                    output.Add(mLayout[otherPlayerSlots[i - 1]]);
                }
                if (i < (otherPlayerSlots.Length - 1) && mLayout[otherPlayerSlots[i + 1]]) {
                    output.Add(mLayout[otherPlayerSlots[i + 1]]);
                }
                return output;
            }
        }

        for (int i = 0; i < mainSlots.Length; ++i) {
            if (mainSlots[i].slot == slot) {
                if (i > 0 && mLayout[mainSlots[i - 1].slot]) {
                    output.Add(mLayout[mainSlots[i - 1].slot]);
                }
                if (i < (mainSlots.Length - 1) && mLayout[mainSlots[i + 1].slot]) {
                    output.Add(mLayout[mainSlots[i + 1].slot]);
                }
                return output;
            }
        }

        Debug.LogWarning("Calling CardsAdjacentToSlot with a Slot that's not a queue or main slot!");
        return output;
    }

    public Card CardInFrontOfSlot(Slot slot) {
        for (int i = 0; i < thisPlayerSlots.Length; ++i) {
            if (thisPlayerSlots[i] == slot) {
                // Queue index i maps straight to mainSlots[i], so both players' queues face the
                // same main slots and mainSlots must be at least as long as each queue.
                return mLayout[mainSlots[i].slot];
            }
        }
        for (int i = 0; i < otherPlayerSlots.Length; ++i) {
            if (otherPlayerSlots[i] == slot) {
                return mLayout[mainSlots[i].slot];
            }
        }

        Debug.LogWarning("Calling CardInFrontOfSlot with a Slot that's not a queue slot!");
        return null;
    }

    public bool CardIsOnBoard(Card card) {
        foreach (Card other in mLayout.Values) {
            if (other == card) {
                return true;
            }
        }
        return false;
    }
    public bool CardIsInScoringArea(Card card) {
        Slot slot = SlotContainingCard(card);
        return slot != null && SlotIsScoringArea(slot);
    }
    /// <summary>
    /// The scoring area is the main, bass and drum slots; prep and action slots are outside it.
    /// </summary>
    bool SlotIsScoringArea(Slot slot) {
        foreach (MixSlot mixSlot in mainSlots) {
            if (mixSlot.slot == slot) {
                return true;
            }
        }
        if (bassSlot.slot == slot || drumSlot.slot == slot) {
            return true;
        }

        return false;
    }
    public Card CardInSlot(Slot slot) {
        // Throws KeyNotFoundException for a slot not registered in Awake.
        return mLayout[slot];
    }

    public bool CardHasValidSlots(Card card) {
        // Builds the full slot list just to test whether it is empty.
        return ValidSlotsForCard(card).Count > 0;
    }
    /// <summary>
    /// Opens slots without closing any others; CloseAllSlots resets every slot.
    /// </summary>
    public void OpenValidSlotsForCard(Card card) {
        List<Slot> slots = ValidSlotsForCard(card);
        slots.ForEach((slot) => {
            slot.SetIsOpen(true);
        });
    }

    /// <summary>
    /// Cards not yet on the board may only go to their owner's empty prep slots. A rhythm or riff
    /// card sitting in one of its owner's prep slots may advance into the mix, and one already
    /// elsewhere on the board gets no slots at all.
    /// </summary>
    public List<Slot> ValidSlotsForCard(Card card) {
        List<Slot> output = new List<Slot>();
        CardData cardData = card.Data();
        bool wasOnBoard = CardIsOnBoard(card);

        switch (cardData.type) {
            case CardData.Type.kRhythmDrum:
            case CardData.Type.kRhythmBass: {
                    List<Slot> prepSlots = GetPrepSlotsForPlayer(card.Owner());
                    if (!wasOnBoard) {
                        output.AddRange(prepSlots);
                        output.RemoveAll((slot) => {
                            return mLayout[slot] != null;
                        });
                    } else {
                        // True when the card sits in one of its owner's prep slots; TrueForAll is
                        // false as soon as one of those slots holds it.
                        bool onlyOccupyingSlot = !prepSlots.TrueForAll((slot) => {
                            return mLayout[slot] != card;
                        });
                        if (onlyOccupyingSlot) {
                            // Drum and bass cards each have exactly one scoring slot, which is
                            // offered whether or not it is occupied.
                            if (cardData.type == CardData.Type.kRhythmDrum) {
                                output.Add(drumSlot.slot);
                            } else if (cardData.type == CardData.Type.kRhythmBass) {
                                output.Add(bassSlot.slot);
                            }
                        }
                    }
                    break;
                }
            case CardData.Type.kRiff: {
                    List<Slot> prepSlots = GetPrepSlotsForPlayer(card.Owner());
                    if (!wasOnBoard) {
                        output.AddRange(prepSlots);
                        output.RemoveAll((slot) => {
                            return mLayout[slot] != null;
                        });
                    } else {
                        bool onlyOccupyingSlot = !prepSlots.TrueForAll((slot) => {
                            return mLayout[slot] != card;
                        });
                        if (onlyOccupyingSlot) {
                            Slot exclusiveSlot = ExclusiveSlotInMix();
                            // An exclusive card in the mix narrows a riff's choice to that one
                            // occupied slot; otherwise every main slot is offered, occupied or
                            // not.
                            if (exclusiveSlot) {
                                output.Add(exclusiveSlot);
                            } else {
                                for (int i = 0; i < mainSlots.Length; i++) {
                                    output.Add(mainSlots[i].slot);
                                }
                            }
                        }
                    }
                    break;
                }
            case CardData.Type.kAction: {
                    // Automatic targeters list each slot holding a card that passes the activity's
                    // criteria, judged from the acting card's owner; every other targeter plays
                    // into the action slot.
                    if (cardData.activity.Value.targeter.Key == CardActivity.TargeterType.kAuto) {
                        List<Card> options = CardsMatchingCriteria(cardData.activity.Value.targetCriteria, card.Owner());
                        foreach (Slot slot in mLayout.Keys) {
                            if (mLayout[slot] && options.Contains(mLayout[slot])) {
                                output.Add(slot);
                            }
                        }
                    } else {
                        output.Add(actionSlot);
                    }
                    break;
                }
            case CardData.Type.kEffect: {
                    // Effects may target any occupied slot, on either side and including the
                    // action slot.
                    foreach (Slot slot in mLayout.Keys) {
                        if (mLayout[slot] != null) {
                            output.Add(slot);
                        }
                    }
                    break;
                }
            default: {
                    break;
                }
        }

        return output;
    }
    /// <summary>
    /// Returns the player's empty prep slots in queue order.
    /// </summary>
    public List<Slot> OpenPrepSlotsForPlayer(GamePlayer player) {
        List<Slot> slots = GetPrepSlotsForPlayer(player);
        List<Slot> output = new List<Slot>();

        foreach (Slot slot in slots) {
            if (mLayout[slot] == null) {
                output.Add(slot);
            }
        }

        return output;
    }
    public void CloseAllSlots() {
        foreach (Slot slot in mLayout.Keys) {
            slot.SetIsOpen(false);
        }
    }

    void SwitchMixSlotLight(Slot slot, GamePlayer owner, bool lightOn) {
        // The owner's tag picks which light set to use; slots with no light entry are left
        // untouched.
        if (owner.CompareTag("ThisPlayer")) {
            if (mThisPlayerLights.ContainsKey(slot)) {
                mThisPlayerLights[slot].SetActive(lightOn);
            }
        } else if (mOtherPlayerLights.ContainsKey(slot)) {
            mOtherPlayerLights[slot].SetActive(lightOn);
        }
    }

    /// <summary>
    /// Every main slot holding the card gets toggled, not just the first. Drum and then bass are
    /// only checked when no main slot matched. For a muted card an "on" message is suppressed but
    /// an "off" still goes through, so an effect lit before muting can still go out.
    /// </summary>
    public void OnMidi(CardAudioMidiInterface.MidiSize size, bool on, int cardID) {
        bool foundInMixSlots = false;
        foreach (MixSlot mixSlot in mainSlots) {
            Card c = mLayout[mixSlot.slot];
            if (c && c.CardID() == cardID) {
                if (!on || !c.HasStatus(CardStatus.kMuted)) {
                    mMixSlotFx[mixSlot.slot][(int)size].SetActive(on);
                }

                foundInMixSlots = true;
            }
        }
        if (foundInMixSlots) {
            return;
        }

        Card drumCard = mLayout[drumSlot.slot];
        if (drumCard && drumCard.CardID() == cardID) {
            if (!on || !drumCard.HasStatus(CardStatus.kMuted)) {
                mMixSlotFx[drumSlot.slot][(int)size].SetActive(on);
            }
            return;
        }
        Card bassCard = mLayout[bassSlot.slot];
        if (bassCard && bassCard.CardID() == cardID) {
            if (!on || !bassCard.HasStatus(CardStatus.kMuted)) {
                mMixSlotFx[bassSlot.slot][(int)size].SetActive(on);
            }
            return;
        }
    }
}
