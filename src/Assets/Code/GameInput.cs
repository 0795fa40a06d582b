using System;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;

public class GameInput : MonoBehaviour
{
    // Mouse button number.
    private const int kMouseButton = 0;

    // Game UI text elements.
    public TextMesh endTurnButtonText;
    public GameObject endTurnInstructions;

    // Game state.
    private GameState mGameState;

    // Input state.
    private InputState mInputState;

    // Layout information.
    private GameLayout mGameLayout;

    // Current interaction state with the game.
    private Card mCurrentCard;
    private Slot mCurrentSlot;

    private bool mHasUsableItems = false;

    // Card being hovered and how long it has been hovered before it's displayed.
    private Card mPreviewTimerCard;
    private float mPreviewTimer;

    // Input state.
    public enum InputState
    {
        // Game is starting up, initial draws are being done.
        kGameStarting,

        // Waiting to start player move.
        kPlayerIdle,

        // Player is dragging a card around.
        kPlayerDraggingCard,

        // Player needs to target a card for a card ability.
        kPlayerTargeting,

        // Player has finalized move, now running it.
        kGameRunningPlayerMove,

        // Player has indicated they're done with turn, now finishing it.
        kGameFinishingPlayerTurn,

        // Someone else's turn, wait until a turn selection has been decided.
        kOpponentTurn,

        // Game has ended, waiting until new game mode chosen.
        kGameOver
    };

    void Awake()
    {
        mGameState = GetComponent<GameState>();
        mGameState.StateChanged += GameStateChanged;

        mGameLayout = GetComponent<GameLayout>();

        // A scene object tagged ThisPlayer with a GamePlayer component must exist.
        // FindGameObjectWithTag returns null otherwise, and this line throws.
        GamePlayer thisPlayer = GameObject.FindGameObjectWithTag("ThisPlayer").GetComponent<GamePlayer>();
        thisPlayer.TurnReady += ThisPlayerTurnReady;
        thisPlayer.CardMoveDone += ThisPlayerCardMoveDone;
        thisPlayer.CardTargetNeeded += ThisPlayerCardTargetNeeded;
    }

    public void ThisPlayerCardTargetNeeded(CardActivity activity, List<Card> cards)
    {
        // Only valid from kGameRunningPlayerMove. The flags set here are cleared for every card
        // when targeting ends.
        SetState(InputState.kPlayerTargeting);

        // Mark cards as targetable.
        cards.ForEach(card => card.SetIsTargetable(true));
    }

    // Changes state to a completely new state, taking care of any transition actions.
    private void SetState(InputState state)
    {
        // Re-entering the current state does nothing, so no exit or enter actions run. mInputState
        // starts at its default, kGameStarting, the first enum member.
        if (mInputState == state)
            return;

        bool ok = false;
        switch (mInputState)
        {
            case InputState.kGameStarting:
                ok = (state == InputState.kPlayerIdle ||
                      state == InputState.kOpponentTurn);
                break;
            case InputState.kPlayerIdle:
                ok = (state == InputState.kPlayerDraggingCard ||
                      state == InputState.kGameFinishingPlayerTurn);
                break;
            case InputState.kPlayerDraggingCard:
                ok = (state == InputState.kPlayerIdle ||
                      state == InputState.kGameRunningPlayerMove);
                break;
            case InputState.kPlayerTargeting:
                ok = (state == InputState.kGameRunningPlayerMove);
                break;
            case InputState.kGameRunningPlayerMove:
                ok = (state == InputState.kPlayerIdle ||
                      state == InputState.kPlayerTargeting);
                break;
            case InputState.kGameFinishingPlayerTurn:
                ok = (state == InputState.kOpponentTurn ||
                      state == InputState.kGameOver);
                break;
            case InputState.kOpponentTurn:
                ok = (state == InputState.kPlayerIdle ||
                      state == InputState.kGameOver);
                break;
            case InputState.kGameOver:
                // kGameOver is terminal, so any transition out of it is logged as invalid.
                ok = (false);
                break;
            default:
                ok = false;
                break;
        }
        // An invalid transition is only logged. The switch below still exits the old state and
        // enters the new one.
        if (!ok)
        {
            Debug.LogError(string.Format("Invalid InputState transition: {0} to {1}!", mInputState, state));
        }

        // Finish the previous state.
        switch (mInputState)
        {
            case InputState.kGameStarting:
                break;
            case InputState.kPlayerIdle:
                // Every card's usable flag is cleared here. MarkUsableCards only sets flags to
                // true, so it relies on this reset.
                MarkAllCardsUnusable();
                break;
            case InputState.kPlayerDraggingCard:
                GameAudio.Instance.StopPreviewing();
                mCurrentCard.SetActiveXfm(null);
                mGameLayout.CloseAllSlots();
                Card.SetAllCollidersEnabled(true);
                break;
            case InputState.kPlayerTargeting:
                MarkAllCardsUntargetable();
                break;
            case InputState.kGameRunningPlayerMove:
                break;
            case InputState.kGameFinishingPlayerTurn:
                break;
            case InputState.kOpponentTurn:
                break;
            case InputState.kGameOver:
                break;
            default:
                Debug.LogError(string.Format("Bad InputState {0}!", (int)mInputState));
                break;
        }


        // Set the new state.
        mInputState = state;


        // Start the new state.
        switch (mInputState)
        {
            case InputState.kGameStarting:
                break;
            case InputState.kPlayerIdle:
                MarkUsableCards();
                break;
            case InputState.kPlayerDraggingCard:
                GameAudio.Instance.StartPreviewing(mCurrentCard.CardID());
                mCurrentCard.EndVisualPreview();
                mGameLayout.OpenValidSlotsForCard(mCurrentCard);
                // Card colliders are off during the drag so the raycast in UpdateCurrentSlot can
                // reach slot colliders instead of stopping on cards.
                Card.SetAllCollidersEnabled(false);
                break;
            case InputState.kPlayerTargeting:
                break;
            case InputState.kGameRunningPlayerMove:
                break;
            case InputState.kGameFinishingPlayerTurn:
                break;
            case InputState.kOpponentTurn:
                break;
            case InputState.kGameOver:
                break;
            default:
                Debug.LogError(string.Format("Bad InputState {0}!", (int)mInputState));
                break;
        }

        // Simultaneously, update UI text.
        switch (mInputState)
        {
            case InputState.kGameStarting:
                endTurnInstructions.guiText.text = string.Empty;
                endTurnButtonText.text = "DRAWING";
                endTurnButtonText.color = Color.grey;
                break;

            case InputState.kPlayerIdle:
                endTurnInstructions.guiText.text = "Click [END TURN] to end your turn.";
                endTurnButtonText.text = "END TURN";
                // Yellow means the player still has usable cards; green means none are left.
                endTurnButtonText.color = mHasUsableItems ? Color.yellow : Color.green;
                break;

            case InputState.kPlayerDraggingCard:
                endTurnInstructions.guiText.text = "Drag the card over a slot to use it.";
                endTurnButtonText.text = "MOVING";
                endTurnButtonText.color = Color.grey;
                break;

            case InputState.kPlayerTargeting:
                endTurnInstructions.guiText.text = "Click on a card to target it.";
                endTurnButtonText.text = "TARGETING";
                endTurnButtonText.color = Color.grey;
                break;

            case InputState.kGameRunningPlayerMove:
                endTurnInstructions.guiText.text = "Processing move...";
                endTurnButtonText.text = "MOVING";
                endTurnButtonText.color = Color.grey;
                break;

            case InputState.kGameFinishingPlayerTurn:
                endTurnInstructions.guiText.text = "Running end-of-turn actions...";
                endTurnButtonText.text = "ENDING TURN";
                endTurnButtonText.color = Color.grey;
                break;

            case InputState.kOpponentTurn:
                endTurnInstructions.guiText.text = "Waiting for other player...";
                endTurnButtonText.text = "ENEMY TURN";
                endTurnButtonText.color = Color.grey;
                break;

            case InputState.kGameOver:
                endTurnInstructions.guiText.text = (mGameState.DidThisPlayerWin() ?
                                    "YOU WON!" :
                                    "YOU LOST.");
                endTurnButtonText.text = "EXIT GAME";
                endTurnButtonText.color = Color.green;
                break;

            default:
                Debug.LogError(string.Format("Bad InputState {0}!", (int)mInputState));
                break;
        }
    }

    private void SetCurrentCard(Card card)
    {
        // Cards in the other player's hand are never selected. Hovering one clears the current
        // card instead.
        if (card && card.Owner().HasCardInHand(card) &&
            card.Owner().gameObject == GameObject.FindGameObjectWithTag("OtherPlayer")) {
            card = null;
        }

        if (card == mCurrentCard) {
            return;
        }

        // Switching cards also stops the audio preview of the previous one.
        if (mCurrentCard) {
            mCurrentCard.EndVisualPreview();
            GameAudio.Instance.StopPreviewing();
        }

        mCurrentCard = card;

        if (mCurrentCard) {
            mCurrentCard.StartVisualPreview();
        }
    }

    private void SetCurrentSlot(Slot slot)
    {
        if (slot == mCurrentSlot) {
            return;
        }

        if (mCurrentSlot) {
            // Leaving a slot restores the occupant's transform and hides both die previews. This
            // only happens when the slot held a card.
            Card curCard = mGameLayout.CardInSlot(mCurrentSlot);
            if (curCard) {
                curCard.SetActiveXfm(null);
                curCard.SetDiePreviewShowing(false);
                if (mCurrentCard) {
                    mCurrentCard.SetDiePreviewShowing(false);
                }
            }
        }

        mCurrentSlot = slot;

        if (mCurrentSlot) {
            Card newCard = mGameLayout.CardInSlot(mCurrentSlot);
            // A non-null slot needs mCurrentCard to be set. Slots are only set while dragging;
            // clearing with null skips this block.
            CardData.Type ct = mCurrentCard.Data().type;
            // Action and effect cards, empty slots and slots holding a card of the same owner
            // never show a battle preview.
            bool conflict = (ct != CardData.Type.kAction) &&
                            (ct != CardData.Type.kEffect) &&
                            (newCard) && (newCard.Owner() != mCurrentCard.Owner());
            if (conflict) {
                newCard.SetActiveXfm(slot.GetCardBattleXfm(newCard.Owner()));
                // Show a preview of the outcome of the battle.
                bool weWin = (newCard.CurrentPower() > mCurrentCard.CurrentPower());
                newCard.SetDiePreviewShowing(!weWin);
                mCurrentCard.SetDiePreviewShowing(weWin);
            }
        }
    }

    private void Update()
    {
        switch (mInputState)
        {
            case InputState.kGameStarting:
                break;

            case InputState.kGameRunningPlayerMove:
            case InputState.kGameFinishingPlayerTurn:
            case InputState.kOpponentTurn:
                // When the opponent is taking action, or there's a move in progress, 
                // simply update cards as they are raised and focused.
                UpdateCurrentCard();

                // But take mouse down events to show a larger preview of the card.
                if (Input.GetMouseButtonDown(kMouseButton))
                {
                    // Show a preview, either at the clicked slot, or the current hover.
                    if (!mCurrentCard)
                    {
                        Card card = CurrentMousePositionCard();
                        // A click selects the card under the mouse at once, skipping the hover
                        // delay in UpdateCurrentCard.
                        SetCurrentCard(card);
                    }

                    if (mCurrentCard)
                    {
                        GameAudio.Instance.StartPreviewing(mCurrentCard.CardID());
                    }
                }
                else if (Input.GetMouseButtonUp(kMouseButton))
                {
                    // Immediately end the preview once the button is released.
                    GameAudio.Instance.StopPreviewing();
                }
                break;

            case InputState.kPlayerIdle:
                // When waiting for a player action, simply update cards as they are
                // raised and focused.
                UpdateCurrentCard();

                if (Input.GetMouseButtonDown(kMouseButton))
                {
                    // If they clicked on a card, show a preview and start dragging it.
                    // Otherwise its probably an end-turn button.
                    if (!mCurrentCard)
                    {
                        Card card = CurrentMousePositionCard();
                        SetCurrentCard(card);
                    }

                    if (mCurrentCard)
                    {
                        GameAudio.Instance.StartPreviewing(mCurrentCard.CardID());
                        // Any card can be previewed on click, but only usable cards start a drag.
                        if (mCurrentCard.IsUsable())
                        {
                            GameAudio.Instance.PlayEvent("cardInspect");
                            SetState(InputState.kPlayerDraggingCard);
                        }
                    }
                    else
                    {
                        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                        RaycastHit hit;
                        if (Physics.Raycast(ray, out hit))
                        {
                            if (hit.collider.gameObject == endTurnButtonText.gameObject)
                            {
                                // Enter the finishing state before FinishTurn, so any state change
                                // it raises starts from kGameFinishingPlayerTurn. Going from
                                // kPlayerIdle straight to kOpponentTurn is not an allowed
                                // transition.
                                SetState(InputState.kGameFinishingPlayerTurn);
                                mGameState.CurrentPlayer().FinishTurn();
                            }
                        }
                    }
                }
                else if (Input.GetMouseButtonUp(kMouseButton))
                {
                    // Immediately end the preview once the button is released.
                    GameAudio.Instance.StopPreviewing();
                }
                break;

            case InputState.kPlayerDraggingCard:
                // When the player is dragging a card around, constantly update the hovering
                // card and the slot.
                UpdateCurrentSlot();
                UpdateCurrentCardPosition();

                // Upon dropping the card, if it's on a slot, try to set it. Otherwise,
                // return to the previous state.
                if (Input.GetMouseButtonUp(kMouseButton))
                {
                    // Only a slot that is open, as opened by OpenValidSlotsForCard when the drag
                    // began, accepts the drop. Anything else returns the card to the hand.
                    if (mCurrentSlot && mCurrentSlot.IsOpen())
                    {
                        // The state must change before SetCurrentCard(null): leaving
                        // kPlayerDraggingCard dereferences mCurrentCard, so clearing it first
                        // would throw.
                        SetState(InputState.kGameRunningPlayerMove);
                        // Keep the slot before clearing it. SetCurrentSlot(null) resets the battle
                        // preview on the card in that slot, and the move still needs the slot.
                        Slot targetSlot = mCurrentSlot;
                        SetCurrentSlot(null);
                        // The move runs as a coroutine. Its end returns control through
                        // CardMoveDone (back to idle) or CardTargetNeeded (targeting).
                        StartCoroutine(mGameState.CurrentPlayer().MoveCardToSlot(mCurrentCard, targetSlot));
                        SetCurrentCard(null);
                    }
                    else
                    {
                        GameAudio.Instance.PlayEvent("intoHand");
                        SetState(InputState.kPlayerIdle);
                        SetCurrentCard(null);
                    }
                }
                break;

            case InputState.kPlayerTargeting:
                // When the player is targeting a card, nothing is done until the 
                // player selects one with targetable = true.
                if (Input.GetMouseButtonDown(kMouseButton))
                {
                    Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                    RaycastHit hit;
                    if (Physics.Raycast(ray, out hit))
                    {
                        // Only cards flagged targetable are accepted. Clicks elsewhere keep the
                        // player in kPlayerTargeting.
                        Card targetCard = hit.collider.transform.parent.GetComponent<Card>();
                        if (targetCard && targetCard.IsTargetable())
                        {
                            GamePlayer player = mGameState.CurrentPlayer();
                            player.SetTargetedCard(targetCard);
                            SetState(InputState.kGameRunningPlayerMove);
                        }
                    }
                }
                break;

            case InputState.kGameOver:
                // When showing the game over state, update cards and previews.
                UpdateCurrentCard();

                if (Input.GetMouseButtonDown(kMouseButton))
                {
                    // Show a preview, either at the clicked slot, or the current hover.
                    if (!mCurrentCard)
                    {
                        Card card = CurrentMousePositionCard();
                        SetCurrentCard(card);
                    }

                    if (mCurrentCard)
                    {
                        GameAudio.Instance.StartPreviewing(mCurrentCard.CardID());
                    }
                }
                else if (Input.GetMouseButtonUp(kMouseButton))
                {
                    // Immediately end the preview once the button is released.
                    GameAudio.Instance.StopPreviewing();
                }

                // When the player clicked, check if it's on the End Game button.
                if (Input.GetMouseButtonDown(kMouseButton))
                {
                    // End game when the player clicks the text.
                    Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                    RaycastHit hit;
                    if (Physics.Raycast(ray, out hit))
                    {
                        if (hit.collider.gameObject == endTurnButtonText.gameObject)
                        {
                            // Leaving the game loads the post_game scene; nothing else here
                            // handles exit.
                            Application.LoadLevel("post_game");
                        }
                    }
                }
                break;

            default:
                break;
        }
    }

    // Returns the card at the current mouse position.
    private Card CurrentMousePositionCard()
    {
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit hit;
        if (Physics.Raycast(ray, out hit))
        {
            // Cards are found through the parent of the hit collider, so card colliders are
            // expected on a child of the Card object.
            Card card = hit.collider.transform.parent.GetComponent<Card>();
            return card;
        }
        else
        {
            return null;
        }
    }

    // The current position must be updated to find relevant targets.
    private void UpdateCurrentCard()
    {
        Card card = CurrentMousePositionCard();

        // If the hovered card differs from the current card, update the preview timer.
        if (mCurrentCard != card) {
            // With nothing under the mouse, the timer resets and the current card becomes null.
            if (card) {
                if (card == mPreviewTimerCard) {
                    // The timer only grows while the same card stays under the mouse. Moving to
                    // another card restarts it at zero.
                    mPreviewTimer += Time.deltaTime;
                } else {
                    mPreviewTimerCard = card;
                    mPreviewTimer = 0.0f;
                }

                // Board cards must stay hovered for 0.5 s before they preview; other cards preview
                // at once. For example, at 60 frames per second, about 30 frames pass before a
                // board card shows.
                float delay = mGameLayout.CardIsOnBoard(card) ? 0.5f : 0.0f;
                if (mPreviewTimer < delay) {
                    // While the delay runs, any previously previewed card is cleared.
                    SetCurrentCard(null);
                    return;
                }
            }
            mPreviewTimerCard = null;
            mPreviewTimer = 0.0f;
        }

        SetCurrentCard(card);
    }

    private void UpdateCurrentSlot()
    {
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit hit;
        if (Physics.Raycast(ray, out hit))
        {
            Slot slot = hit.collider.GetComponent<Slot>();
            SetCurrentSlot(slot);
        }
        else
        {
            SetCurrentSlot(null);
        }
    }

    // Updates the transform of the current card according to the position of the
    // mouse, the active slot, and whether or not there's an active card battle.
    private void UpdateCurrentCardPosition()
    {
        if (!mCurrentCard)
            return;

        Vector3 pos; 
        if (mCurrentSlot && mCurrentSlot.IsOpen())
        {
            // If there's an active slot, show the hover or battle location.
            Card curCard = mGameLayout.CardInSlot(mCurrentSlot);
            // The battle position is used whenever the slot's card has a different owner, whatever
            // the dragged card's type.
            if (curCard && (curCard.Owner() != mCurrentCard.Owner()))
            {
                // Battle preview.
                pos = mCurrentSlot.GetCardBattleXfm(mCurrentCard.Owner()).pos;
            }
            else
            {
                // Hover preview.
                pos = mCurrentSlot.GetCardHoverXfm(mCurrentCard.Owner()).pos;
            }
        }
        else
        {
            // If no slot is available, show the card hovering under the mouse.
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            // With no open slot under the mouse, the card floats 14 units along the camera ray.
            pos = ray.origin + ray.direction * 14.0f;
        }

        Vector3 up = new Vector3(0.0f, 1.0f, 0.0f);
        Vector3 towards = pos - mCurrentCard.gameObject.transform.position;
        // The axis is perpendicular to both up and the direction of travel, so the card leans
        // toward where it is moving.
        Vector3 along = Vector3.Normalize(Vector3.Cross(up, towards));
        // The tilt grows with the distance left to travel and is capped at 1 unit. For example,
        // 0.5 units gives 22.5 degrees, and 1 unit or more gives 45.
        float angle = Mathf.Clamp(towards.magnitude, 0.0f, 1.0f) * 45.0f;
        Quaternion rotDir = Quaternion.AngleAxis(angle, along);
        mCurrentCard.SetActiveXfm(new Card.CardXfm(pos, rotDir));
    }

    private void GameStateChanged(GameState.State state)
    {
        switch (state)
        {
            case GameState.State.kOtherPlayerTurn:
                SetState(InputState.kOpponentTurn);
                break;

            case GameState.State.kDone:
                SetState(InputState.kGameOver);
                break;
        }
    }

    private void ThisPlayerTurnReady()
    {
        SetState(InputState.kPlayerIdle);
    }

    private void ThisPlayerCardMoveDone()
    {
        SetState(InputState.kPlayerIdle);
    }

    // Marks all usable cards as such, and stores that result.
    private void MarkUsableCards()
    {
        GamePlayer player = mGameState.CurrentPlayer();
        List<Card> usableCards = player.GetUsableCards();
        usableCards.ForEach(card => card.SetIsUsable(true));

        mHasUsableItems = (usableCards.Count > 0);
    }

    private void MarkAllCardsUnusable()
    {
        Card.All().ForEach(card => card.SetIsUsable(false));
    }

    private void MarkCardsTargetable(List<Card> cards)
    {
        cards.ForEach(card => card.SetIsTargetable(true));
    }

    private void MarkAllCardsUntargetable()
    {
        Card.All().ForEach(card => card.SetIsTargetable(false));
    }
}
