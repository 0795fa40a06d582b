/*
 * Acts as the root singleton that spawns the other managers. After the GlobalManager setup, only
 * the surviving Globals instance instantiates each assigned prefab whose manager has no live
 * instance yet.
 */
using UnityEngine;

public class Globals : GlobalManager<Globals> {

  public AudioManager audioManager;

  public DialogManager dialogManager;
  public VOManager voManager;

  public SteamManager steamManager;
  public SteamStatsAndAchievements steamStatsAndAchievements;

  public GA_SystemTracker gaSystemTracker;

  public override void Awake() {
    base.Awake();

    // A duplicate has already queued its own destruction in base.Awake, so it must not spawn a
    // second set of managers.
    if (Instance != this) {
      return;
    }

    // Each check skips prefabs left unassigned and managers that already have an instance, so
    // entering another scene with a Globals object creates no copies.
    if (!GlobalManager<AudioManager>.Instance && audioManager != null) {
      Instantiate(audioManager);
    }

    if (!GlobalManager<DialogManager>.Instance && dialogManager != null) {
      Instantiate(dialogManager);
    }

    if (!GlobalManager<VOManager>.Instance && voManager != null) {
      Instantiate(voManager);
    }

    if (!GlobalManager<SteamManager>.Instance && steamManager != null) {
      Instantiate(steamManager);
    }

    if (!GlobalManager<SteamStatsAndAchievements>.Instance && steamStatsAndAchievements != null) {
      Instantiate(steamStatsAndAchievements);
    }

    if (!GA_SystemTracker.GA_SYSTEMTRACKER && gaSystemTracker != null) {
      Instantiate(gaSystemTracker);
    }
  }

} // end class Globals
