using UnityEngine;

// Animation / state machine events
public class AnimationEvents : MonoBehaviour {

  // Transition from game intro to actual game.
  public void StartGame() {
    // Called from an animation event; a GameController-tagged object with GameState must exist.
    GameObject gc = GameObject.FindGameObjectWithTag("GameController");
    GameState game_state = gc.GetComponent<GameState> ();
    game_state.StartGame ();
  }

  public void PlayThisPlayerIntroVO() {
    PlayPlayerVO ( true, "Intro" );
  }

  public void PlayOtherPlayerIntroVO() {
    PlayPlayerVO ( false, "Intro" );
  }

  /// <summary>
  /// Win and lose lines always use this player's avatar genre.
  /// </summary>
  public void PlayWinVO() {
    PlayPlayerVO ( true, "Win" );
  }

  public void PlayLoseVO() {
    PlayPlayerVO ( true, "Lose" );
  }

  // Utility to get avatar genre to look up a VO event
  private void PlayPlayerVO(bool thisPlayer, string voEvent ) {
    string playerTagName = thisPlayer ? "ThisPlayer" : "OtherPlayer";
    GameObject playerGO = GameObject.FindGameObjectWithTag(playerTagName);
    GamePlayer player = playerGO.GetComponent<GamePlayer> ();
    CardData.Genre genre = player.AvatarGenre ();
    VOManager.Instance.TriggerVO ( genre, voEvent );
  }

  public void PlayIntroDrone() {
    GameAudio.Instance.PlayIntroDrone ();
  }

}
