/*
 * Declares shared callback signatures for scheduled events, game state changes and text, plus the
 * card status enum.
 */
using System.Collections.Generic;

public delegate void ScheduledCallback(string eventName, bool wasPlayed, uint data);

public delegate void StateChangedHandler(GameState.State state);

public delegate void TextCallback(string text);

public enum CardStatus
{
  kMuted,
  kPrepping,
  kExclusive,
  kNumCardStatuses
}
