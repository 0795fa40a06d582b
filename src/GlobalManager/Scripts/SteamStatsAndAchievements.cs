/*
 * Tracks games started and wins per genre as Steam user stats through a small state machine.
 * Update waits for SteamManager to initialize, registers the received and stored callbacks, and
 * requests current stats. OnUserStatsReceived loads the counters and moves the state to idle.
 * Report methods increment a local counter, set the stat and call StoreStats, then stay in
 * kStoring until OnUserStatsStored returns to idle, requests a resync or records an error. The
 * getters read the cached counters, which stay zero until stats first arrive.
 */
using UnityEngine;
using Steamworks;

public class SteamStatsAndAchievements : GlobalManager<SteamStatsAndAchievements> {

  /// <summary>
  /// kRequesting and kStoring wait on Steam callbacks, and kIdle accepts commands. In kError
  /// reporting stops, and only a later Steam callback can move the state out of it.
  /// </summary>
  enum State { kUninitialized, kRequesting, kIdle, kStoring, kError };

  const string kAlphaGamesStartedStat = "alpha_games_started";
  const string kAlphaWinsElecStat = "alpha_elec_wins";
  const string kAlphaWinsHiphopStat = "alpha_hiphop_wins";
  const string kAlphaWinsRockStat = "alpha_rock_wins";

  State mState;
  CGameID mGameID;
  /// <summary>
  /// These are created once in Update when Steam comes up, and they route results to
  /// OnUserStatsReceived and OnUserStatsStored.
  /// </summary>
  Callback<UserStatsReceived_t> mUserStatsReceived;
  Callback<UserStatsStored_t> mUserStatsStored;

  /// <summary>
  /// These are local copies of the Steam stats. Reports increment them and send the new value, so
  /// they must match the server before the next SetStat.
  /// </summary>
  int mAlphaGamesStarted;
  int mAlphaWinsElec;
  int mAlphaWinsHiphop;
  int mAlphaWinsRock;

  public bool Ready() {
    return mState == State.kIdle;
  }

  public bool InErrorState() {
    return mState == State.kError;
  }

  /// <summary>
  /// Acts only when idle; in any other state it returns false and leaves the state alone. It resets
  /// stats but not achievements, then requests fresh values so the counters reload through
  /// OnUserStatsReceived. A failure at either step enters kError.
  /// </summary>
  public bool ResetStats() {
    bool success = false;
    if (mState == State.kIdle) {
      bool alsoAchievements = false;
      success = SteamUserStats.ResetAllStats(alsoAchievements);
      if (success) {
        success = SteamUserStats.RequestCurrentStats();
      }
      mState = success ? State.kRequesting : State.kError;
    }
    return success;
  }

  public void ReportGameStarted() {
    // don't track scripted demo plays
    if (GlobalManager<GameSetup>.Instance.scriptedDemo) {
      return;
    }

    // Reports are also accepted in kUninitialized and kStoring, so a second report can be sent
    // while an earlier store is still pending.
    if (mState == State.kError || mState == State.kRequesting) {
      Debug.LogWarning("Trying to report a game start before Steam is ready!");
      return;
    }
    bool success = false;
    // The counter is incremented even if SetStat or StoreStats then fails; a failure only moves
    // the state to kError.
    mAlphaGamesStarted++;
    success = SteamUserStats.SetStat(kAlphaGamesStartedStat, mAlphaGamesStarted);
    success = success && SteamUserStats.StoreStats();
    mState = success ? State.kStoring : State.kError;
  }

  public int GetNumAlphaGamesStarted() {
    return mAlphaGamesStarted;
  }

  public void ReportAlphaWin(CardData.Genre deckGenre) {
    // don't track scripted demo plays
    if (GlobalManager<GameSetup>.Instance.scriptedDemo) {
      return;
    }

    if (mState == State.kError || mState == State.kRequesting) {
      Debug.LogWarning("Trying to report a win before Steam is ready!");
      return;
    }
    bool success = false;
    switch (deckGenre) {
      case CardData.Genre.kElectronic:
        mAlphaWinsElec++;
        success = SteamUserStats.SetStat(kAlphaWinsElecStat, mAlphaWinsElec);
        break;
      case CardData.Genre.kHipHop:
        mAlphaWinsHiphop++;
        success = SteamUserStats.SetStat(kAlphaWinsHiphopStat, mAlphaWinsHiphop);
        break;
      case CardData.Genre.kRock:
        mAlphaWinsRock++;
        success = SteamUserStats.SetStat(kAlphaWinsRockStat, mAlphaWinsRock);
        break;
      // An unknown genre leaves success false, so the state becomes kError even though no stat was
      // changed.
      default:
        Debug.LogError("Bad Genre in ReportAlphaWin!");
        break;
    }
    success = success && SteamUserStats.StoreStats();
    mState = success ? State.kStoring : State.kError;
  }

  /// <summary>
  /// Returns the cached count for one genre, or 0 after logging an error for any other genre.
  /// </summary>
  public int GetNumAlphaWins( CardData.Genre deckGenre) {
    switch (deckGenre) {
      case CardData.Genre.kElectronic:
        return mAlphaWinsElec;
      case CardData.Genre.kHipHop:
        return mAlphaWinsHiphop;
      case CardData.Genre.kRock:
        return mAlphaWinsRock;
      default:
        Debug.LogError("Bad Genre in ReportAlphaWin!");
        break;
    }
    return 0;
  }

  public int GetTotalAlphaWins() {
    return mAlphaWinsHiphop + mAlphaWinsElec + mAlphaWinsRock;
  }

  /// <summary>
  /// Update only does work in kUninitialized; every other transition comes from Steam callbacks or
  /// report calls. Once SteamManager.Initialized is true, it records the app id, registers both
  /// callbacks and requests stats, and it never returns to this state.
  /// </summary>
  void Update () {
    switch (mState) {
      case State.kUninitialized:
        if (SteamManager.Initialized) {
          mGameID = new CGameID(SteamUtils.GetAppID());
          mUserStatsReceived = Callback<UserStatsReceived_t>.Create(OnUserStatsReceived);
          mUserStatsStored = Callback<UserStatsStored_t>.Create(OnUserStatsStored);

          bool success = SteamUserStats.RequestCurrentStats();
          mState = success ? State.kRequesting : State.kError;
        }
        break;
      case State.kRequesting:
        // nothing to do until we receive results from Steam
        break;
      case State.kIdle:
        // nothing to do until there's a command
        break;
      case State.kStoring:
        // nothing to do until we receive results from Steam
        break;
      case State.kError:
        // nothing to do
        break;
    }
  }

  void OnUserStatsReceived(UserStatsReceived_t pCallback) 
  {
    // Results for other game ids are ignored, leaving the state unchanged.
    if ((ulong)mGameID == pCallback.m_nGameID) {
      if (EResult.k_EResultOK == pCallback.m_eResult) {
        Debug.Log("RequestStats - success");
        // GetStat writes straight into the counters, replacing any increments reported before the
        // stats arrived.
        SteamUserStats.GetStat(kAlphaGamesStartedStat, out mAlphaGamesStarted);
        SteamUserStats.GetStat(kAlphaWinsElecStat, out mAlphaWinsElec);
        SteamUserStats.GetStat(kAlphaWinsHiphopStat, out mAlphaWinsHiphop);
        SteamUserStats.GetStat(kAlphaWinsRockStat, out mAlphaWinsRock);
        mState = State.kIdle;
      } else {
        Debug.LogWarning("RequestStats - failed, " + pCallback.m_eResult);
        mState = State.kError;
      }
    }
  }
  
  void OnUserStatsStored(UserStatsStored_t pCallback) {
    if ((ulong)mGameID == pCallback.m_nGameID) {
      if (EResult.k_EResultOK == pCallback.m_eResult) {
        Debug.Log("StoreStats - success");
        mState = State.kIdle;
      } else if (EResult.k_EResultInvalidParam == pCallback.m_eResult) {
        Debug.Log("StoreStats - some failed to validate");
        // invalid params may have caused local stats to get out of sync with server
        // request current values to resync
        bool success = SteamUserStats.RequestCurrentStats();
        mState = success ? State.kRequesting : State.kError;
      } else {
        Debug.LogWarning("StoreStats - failed, " + pCallback.m_eResult);
        mState = State.kError;
      }
    }
  }

} // class SteamStatsAndAchievements
