/*
 * Holds the card database file, both decks and the demo switch.
 */
using UnityEngine;

public class GameSetup : GlobalManager <GameSetup>
{
	public TextAsset cardDatabaseCSV;

	public TextAsset thisPlayerDeck;
	public TextAsset otherPlayerDeck;

	public bool scriptedDemo = false;
}
