using System.Collections.Generic;

public delegate void CardMoveDoneHandler();

public delegate void CardTargetNeededHandler(CardActivity activity, List<Card> cards);

public delegate void DialogAction();

public delegate void PlayerPopupCallback();

public delegate void ScheduledCallback(string eventName, bool wasPlayed, uint data);

public delegate void StateChangedHandler(GameState.State state);

public delegate void TextCallback(string text);

public delegate void TurnEndHandler();

public delegate void TurnReadyHandler();

public enum CardStatus
{
  kMuted,
  kPrepping,
  kExclusive,
  kNumCardStatuses
}

public struct DialogData
{
  public string message;
  public string button1Msg;
  public string button2Msg;
  public DialogAction button1Action;
  public DialogAction button2Action;
}
