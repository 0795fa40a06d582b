/*
 * Drives the game's start with scripted "show" and "click" commands through StartRun, then checks
 * the captured log text and which named objects Host finds afterwards. StartRun.Progress first
 * sets the stored Steam starts and wins, which decide what the menus lock, unlock and display.
 * Together the tests walk the title, main menu, progress display, character select, intro,
 * tutorial, options, post-game screen, version text, title movie and menu music.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The menu levels run from the start.
public class MenuTests {
  /// <summary>
  /// The object is looked up by name, and then the component of type T is taken from it.
  /// </summary>
  static T Find<T>(string name) where T : Component { return Host.Find(name).GetComponent<T>(); }

  [Fact]
  public void TitleEnablesStartOnceSteamStatsAreReadyAndGoesToTheMenu() {
    Host.Reset();
    // The "show" command prints the current screen, where an enabled button appears as "[Start]"
    // and a disabled one as "[Start (disabled)]".
    string log = StartRun.Run("show", "click Start");
    string id = GlobalManager<SteamManager>.Instance.SteamIDAsStr();
    // The analytics user id is expected as the uppercase hex of the SHA-1 of the Steam id string's
    // UTF-8 bytes; Convert.ToHexString produces uppercase.
    Assert.Contains("GA user id: " + Convert.ToHexString(SHA1.HashData(Encoding.UTF8.GetBytes(id))), log);
    Assert.Contains("[Start]", log);
    Assert.NotNull(Host.Find("MainMenu"));

    // Main feeds its commands through Console.In and runs until the application quits.
    log = StartRun.Main("click Start", "click Quit"); // quitting shuts Steam and the audio plugin down
    Assert.Contains("Audio: terminated", log);
    Assert.Contains("Steam: shut down", log);
  }

  [Fact]
  public void TitleShowsTheConnectionDialogWhenSteamFails() {
    Host.Reset();
    // The variable is cleared in finally, so later tests never see Steam as offline.
    Environment.SetEnvironmentVariable("STEAM_OFFLINE", "1");
    string log;
    try { log = StartRun.Run("click Start", "show", "click OK", "show"); }
    finally { Environment.SetEnvironmentVariable("STEAM_OFFLINE", null); }
    Assert.Contains("Message: There was an issue connecting to Steam.", log);
    Assert.Contains("[Start (disabled)]", log);
    Assert.Null(Host.Find("Message"));
    Assert.NotNull(Host.Find("TitleScreen"));
  }

  [Fact]
  public void MainMenuLocksPlayUntilAGameWasStarted() {
    // With zero games started, clicking Play leaves the main menu in place, and no Heretic object
    // exists.
    StartRun.Progress(0);
    string log = StartRun.Run("click Start", "click Play", "show");
    Assert.Contains("[Play (disabled)]", log);
    Assert.NotNull(Host.Find("MainMenu"));
    Assert.Null(Host.Find("Heretic"));

    // One game started and three hip hop wins: Heretic's image shows unlocked while Fullbore's
    // stays locked.
    StartRun.Progress(1, hipHopWins: 3);
    StartRun.Run("click Start");
    Assert.Equal("heretic_unlocked", Find<Image>("Heretic").overrideSprite.name);
    Assert.Equal("fullbore_locked", Find<Image>("Fullbore").overrideSprite.name);
    StartRun.Run("click Start", "click Play");
    Assert.NotNull(Host.Find("CharacterSelect"));
  }

  [Fact]
  public void ProgressDisplayTellsTheNextUnlockAndShowsTheBonusSlipmat() {
    StartRun.Progress(1, hipHopWins: 1);
    string log = StartRun.Run("click Start", "show");
    Assert.Contains("Wins: WINS: 1", log);
    // With one win the text asks for 2 more, the same character unlocked in the test above with
    // three wins.
    Assert.Contains("Unlock: Win 2 more games with Faint Shadow to unlock Heretic!", log);
    Assert.Equal("slipmat", Host.Find("Slipmat").renderer.material.name);

    // The arguments are positional: 1 started, 3 hip hop, 3 electronic and 6 rock wins.
    StartRun.Progress(1, 3, 3, 6);
    log = StartRun.Run("click Start", "show");
    Assert.Contains("Unlock: Congratulations, you've unlocked everything!", log);
    Assert.Equal("bonus_slipmat", Host.Find("Slipmat").renderer.material.name);
  }

  [Fact]
  public void CharacterSelectUnlocksByWinsAndStartsTheIntroOrTheGame() {
    StartRun.Progress(1, hipHopWins: 3);
    // Heretic is selected, then the player goes back out and into Play again; the second "show"
    // checks that the selection was kept.
    string log = StartRun.Run("click Start", "click Play", "show", "click Heretic", "click Back", "click Play", "show", "click Start");
    Assert.Contains("[Heretic]", log);
    Assert.Contains("[Fullbore (disabled)]", log);
    // With three hip hop wins, Heretic's pips label reads 3/3.
    Assert.Contains("Heretic Pips Label: 3/3", log);
    // If "> show" were missing, LastIndexOf would return -1 and Substring would throw.
    string back = log.Substring(log.LastIndexOf("> show")); // the kept selection's highlight and bio
    Assert.Contains("Heretic Highlight", back);
    Assert.Contains("Heretic Bio", back);
    Assert.DoesNotContain("Faint Shadow Bio", back);
    Assert.NotNull(Host.Find("Heretic Page 1")); // a first game with Heretic: its intro

    StartRun.Progress(1, hipHopWins: 2);
    // Starting with Faint Shadow plays its bark and raises the started count from 1 to 2. The
    // player's deck becomes deck_hiphop and the opponent gets a different deck.
    log = StartRun.Run("click Start", "click Play", "click Faint Shadow", "click Start");
    Assert.Contains("event:/VO/faintShadow/Bark", log);
    Assert.Equal(2, SteamStatsAndAchievements.Instance.GetNumAlphaGamesStarted());
    Assert.Equal("deck_hiphop", GameSetup.Instance.thisPlayerDeck.name);
    Assert.NotEqual("deck_hiphop", GameSetup.Instance.otherPlayerDeck.name);
  }

  [Fact]
  public void IntroPagesThroughToPlay() {
    StartRun.Progress(1);
    string log = StartRun.Run("click Start", "click Play", "click Faint Shadow", "click Start", "show",
                              "click Next", "click Next", "show", "click Play");
    Assert.Contains("play sound event:/fsIntroLoop", log);
    // Carriage returns are stripped so the expected "\n" matches whatever line endings the screen
    // print used.
    Assert.Contains("Faint Shadow Page 1: Faint Shadow: page 1 of 3\n[Next]", log.Replace("\r", ""));
    Assert.Contains("Faint Shadow Page 3: Faint Shadow: page 3 of 3\n[Play]", log.Replace("\r", ""));
    Assert.Equal(2, SteamStatsAndAchievements.Instance.GetNumAlphaGamesStarted());
  }

  [Fact]
  public void TutorialPagesAndExits() {
    StartRun.Progress(0);
    // On the first page there is no Previous button, so that click only logs a message; after
    // Next, Previous is shown.
    string log = StartRun.Run("click Start", "click Tutorial", "click Previous", "click Next", "show", "click Back");
    Assert.Contains("Nothing to click named \"Previous\".", log);
    Assert.Contains("[Previous]", log);
    Assert.Contains("GA event: tutorial:exit:back = 1", log);
    Assert.NotNull(Host.Find("MainMenu"));

    // Four clicks of Next reach the last page, which offers Finish; Skip never appears in this
    // run's single "show".
    log = StartRun.Run("click Start", "click Tutorial", "click Next", "click Next", "click Next", "click Next", "show", "click Finish");
    Assert.DoesNotContain("[Skip]", log);
    Assert.Contains("GA event: tutorial:exit:finish", log);
    Assert.Contains("stop sound event:/tutorialLoop", log);
    Assert.NotNull(Host.Find("CharacterSelect"));
  }

  [Fact]
  public void OptionsResetsBehindConfirmationAndStartsTheDemo() {
    StartRun.Progress(1);
    // Cancelling the confirmation leaves the started count at 1.
    string log = StartRun.Run("click Start", "click Options", "click Reset Progress", "click Cancel");
    Assert.Equal(1, SteamStatsAndAchievements.Instance.GetNumAlphaGamesStarted());

    log = StartRun.Run("click Start", "click Options", "click Reset Progress", "show", "click Confirm", "show", "click OK", "click Demo");
    Assert.Contains("Confirm: RESET", log);
    Assert.Contains("Message: Your game progress has been reset.", log);
    Assert.Equal(0, SteamStatsAndAchievements.Instance.GetNumAlphaGamesStarted());
    // Demo turns on the scripted demo and picks the two demo decks.
    Assert.True(GameSetup.Instance.scriptedDemo);
    Assert.Equal("deck_demo_player", GameSetup.Instance.thisPlayerDeck.name);
    Assert.Equal("deck_demo_opponent", GameSetup.Instance.otherPlayerDeck.name);
  }

  [Fact]
  public void PostGameGoesToCharacterSelectOrPlaysAgain() {
    Host.Reset();
    // A run with no commands comes first; after it, the post_game level is loaded directly.
    StartRun.Run();
    Host.LoadLevel("post_game");
    Host.Frame();
    Assert.Contains("EndGameMenu: [Play Again]", Host.Screen());
    Host.Click("Play Again");
    Assert.NotNull(Host.Find("MainMenu"));
    Host.LoadLevel("post_game");
    Host.Click("Continue");
    Assert.NotNull(Host.Find("CharacterSelect"));
  }

  [Fact]
  public void TitleShowsTheBuildVersion() {
    Host.Reset();
    Assert.Contains("Version: 1.0 @ 1", StartRun.Run("show"));
  }

  [Fact]
  public void TitleMoviePlaysAndMenuMusicStartsAndStops() {
    Host.Reset();
    StartRun.Run();
    // If the texture is not a MovieTexture, the as cast gives null and the next line throws.
    var movie = Host.Find("Movie").renderer.material.mainTexture as MovieTexture;
    Assert.True(movie.isPlaying);
    // Start begins the menu loop, and moving on to Options stops it.
    string log = StartRun.Run("click Start", "click Options");
    Assert.Contains("Audio: play sound event:/menuLoop", log);
    Assert.Contains("Audio: stop sound event:/menuLoop", log);
  }
}
