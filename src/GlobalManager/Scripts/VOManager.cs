/*
 * Plays voice-over events for a player's avatar genre. The bool overload finds this or the other
 * player by tag and reads its GamePlayer genre. The genre overload then picks a folder, and
 * PlayTag plays "event:/VO/<folder>/<tag>" on the default 2D emitter.
 */
using UnityEngine;

public class VOManager : GlobalManager<VOManager> {

  public void TriggerVO(bool playerThis, string tag) {
    string playerTag = playerThis ? Tags.playerThis : Tags.playerOther;
    GameObject player = GameObject.FindGameObjectWithTag(playerTag);
    TriggerVO(player.GetComponent<GamePlayer>().AvatarGenre(), tag);
  }

  public void TriggerVO(CardData.Genre genre, string tag) {
    // Genres not listed here play nothing and log nothing.
    switch (genre) {
      case CardData.Genre.kHipHop:
        PlayTag("faintShadow", tag);
        break;
      case CardData.Genre.kElectronic:
        PlayTag("heretic", tag);
        break;
      case CardData.Genre.kRock:
        PlayTag("fullBore", tag);
        break;
    }
  }

  void PlayTag(string folder, string tag) {
    string eventName = "event:/VO/" + folder + "/" + tag;
    var emitter = Daldalin.Audio.SoundManager.GetTheDefault2DEmitter();
    uint handle = emitter.PlaySound(eventName);
    // An invalid handle is only logged as a warning; there is no retry and no fallback.
    if (!Daldalin.Audio.Sound.IsValid(handle)) {
      Debug.LogWarning("VO \"" + eventName + "\" didn't play! Is it in a loaded bank?");
    }
  }
	
} // class VOManager
