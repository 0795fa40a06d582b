/*
 * Builds the menu-side levels (title, main menu, character select, three character intros,
 * tutorial, options and post game) by making objects and wiring buttons to script methods. The
 * three intro levels share Intro and differ only in character name and audio loop event. Title
 * also owns the game-wide Globals: it builds that prefab on first use, keeps it in a static field
 * and instantiates a fresh copy on each title load. Data files are read into TextAssets for decks,
 * cards and version.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using static Scene;

// The menu levels (title, menu, character select, intros, tutorial, options, post game), as their scenes would hold them.
public static class MenuLevels
{
  /// <summary>
  /// Being static, this outlives each level, so the Globals prefab and the managers it refers to
  /// are made only once per run.
  /// </summary>
  static Globals sGlobals; // the Globals prefab with its own prefabs, made once

  public static void Register()
  {
    Host.RegisterLevel("title", Title);
    Host.RegisterLevel("menu", Menu);
    Host.RegisterLevel("character_select", CharacterSelectLevel);
    // Each lambda keeps its own character and loop name, so these three registrations build the
    // same screen with different content.
    Host.RegisterLevel("fs_intro", () => Intro("Faint Shadow", "fsIntroLoop"));
    Host.RegisterLevel("h_intro", () => Intro("Heretic", "hIntroLoop"));
    Host.RegisterLevel("fb_intro", () => Intro("Fullbore", "fbIntroLoop"));
    Host.RegisterLevel("tutorial", Tutorial);
    Host.RegisterLevel("options", Options);
    Host.RegisterLevel("post_game", PostGame);
  }

  static void Title()
  {
    // Only the first Title builds the prefab; later title loads reuse it.
    if (!sGlobals) sGlobals = GlobalsPrefab();
    // Each title load places a new copy of Globals in its scene.
    Object.Instantiate(sGlobals);
    Add<GameSetup>("GameSetup").cardDatabaseCSV = Data("cards.csv");

    var title = Add<TitleScreen>("TitleScreen");
    title.startButton = Button("Start", title.ContinueToMainMenu);
    Button("Quit", title.Quit);

    var version = Text("Version", "");
    version.gameObject.AddComponent<BuildVersionText>().versionDta = Data("version.txt");

    var movie = Obj("Movie");
    movie.AddComponent<MeshRenderer>().material = Mat("movie");
    movie.AddComponent<PlayMovie>().movTexture = new MovieTexture { name = "title_movie" };
  }

  static Globals GlobalsPrefab()
  {
    var g = Add<Globals>("Globals");
    // The audio object carries both the audio plugin's component and AudioManager, and is tagged
    // Tags.audioMgr.
    var audio = Obj("AudioManager", null, Tags.audioMgr);
    audio.AddComponent<DaldalinAudioMgr>();
    g.audioManager = audio.AddComponent<AudioManager>();
    var dialogs = Add<DialogManager>("DialogManager");
    dialogs.dialogOneButton = DialogPrefab(false);
    dialogs.dialogTwoButtons = DialogPrefab(true);
    g.dialogManager = dialogs;
    g.voManager = Add<VOManager>("VOManager");
    g.steamManager = Add<SteamManager>("SteamManager");
    g.steamStatsAndAchievements = Add<SteamStatsAndAchievements>("SteamStatsAndAchievements");
    g.gaSystemTracker = Add<GA_SystemTracker>("GA_SystemTracker");
    // Every manager object, Globals included, is made into a prefab only after all of Globals'
    // fields are set.
    foreach (var p in new Component[] { g, g.audioManager, dialogs, g.voManager, g.steamManager, g.steamStatsAndAchievements, g.gaSystemTracker })
      Host.Prefab(p.gameObject);
    return g;
  }

  static Dialog DialogPrefab(bool two)
  {
    // buttons carry their label text; the clones' buttons call the clone's Dialog
    var d = Add<Dialog>(two ? "Dialog2" : "Dialog1");
    // `two` chooses between "Dialog2" (Confirm and Cancel) and "Dialog1" (OK only); button2Text
    // stays unset for the one-button dialog.
    d.message = Text("Message", "", d.gameObject);
    // The label Text sits on the button's own object, which the button is named after.
    d.button1Text = Button(two ? "Confirm" : "OK", d.ClickButton1, d.gameObject).gameObject.AddComponent<Text>();
    if (two) d.button2Text = Button("Cancel", d.ClickButton2, d.gameObject).gameObject.AddComponent<Text>();
    Host.Prefab(d.gameObject);
    return d;
  }

  static void Menu()
  {
    var menu = Add<MainMenu>("MainMenu"); // the portraits show their scene sprites until the menu sets others
    menu.playButton = Button("Play", menu.GotoCharacterSelect);
    var buttons = new[] { menu.playButton, Button("Tutorial", menu.GotoTutorial), Button("Options", menu.GotoOptions), Button("Quit", menu.Quit) };
    menu.faintImage = Add<Image>("Faint Shadow");
    menu.faintLockedSprite = Sprite("faint_locked");
    // The first portrait starts on its unlocked sprite and the other two on their locked ones.
    menu.faintUnlockedSprite = menu.faintImage.sprite = Sprite("faint_unlocked");
    menu.hereticImage = Add<Image>("Heretic");
    menu.hereticLockedSprite = menu.hereticImage.sprite = Sprite("heretic_locked");
    menu.hereticUnlockedSprite = Sprite("heretic_unlocked");
    menu.fullboreImage = Add<Image>("Fullbore");
    menu.fullboreLockedSprite = menu.fullboreImage.sprite = Sprite("fullbore_locked");
    menu.fullboreUnlockedSprite = Sprite("fullbore_unlocked");

    var progress = Add<ProgressDisplay>("ProgressDisplay");
    progress.totalWinsText = Text("Wins", "", progress.gameObject);
    progress.unlockText = Text("Unlock", "", progress.gameObject);

    var slipmat = Obj("Slipmat");
    slipmat.AddComponent<MeshRenderer>().material = Mat("slipmat");
    slipmat.AddComponent<BonusSlipmat>().bonusSlipmat = Mat("bonus_slipmat");

    var sounds = Add<AudioEventTrigger>("MenuMusic");
    sounds.autoTriggers = new List<string> { "menuLoop" };
    // Each of the four menu buttons also plays the small select sound on click, on top of its own
    // action.
    foreach (var b in buttons) b.onClick.AddListener(() => sounds.TriggerEvent("shellSelectSmall"));
  }

  static void CharacterSelectLevel()
  {
    var cs = Add<CharacterSelect>("CharacterSelect");
    cs.hipHopButton = Button("Faint Shadow", cs.SelectHipHopCharacter);
    cs.elecButton = Button("Heretic", cs.SelectElectronicCharacter);
    cs.rockButton = Button("Fullbore", cs.SelectRockCharacter);
    // Only the two characters beyond the first get unlock pips and three lock sprites each.
    cs.elecUnlockPips = Pips("Heretic Pips");
    cs.rockUnlockPips = Pips("Fullbore Pips");
    cs.hipHopDeck = Data("deck_hiphop.txt");
    cs.electronicDeck = Data("deck_elec.txt");
    cs.rockDeck = Data("deck_rock.txt");
    cs.hipHopHighlight = Text("Faint Shadow Highlight", "selected").gameObject;
    cs.electronicHighlight = Text("Heretic Highlight", "selected").gameObject;
    cs.rockHighlight = Text("Fullbore Highlight", "selected").gameObject;
    cs.elLock0 = Sprite("heretic_lock0");
    cs.elLock1 = Sprite("heretic_lock1");
    cs.elLock2 = Sprite("heretic_lock2");
    cs.rkLock0 = Sprite("fullbore_lock0");
    cs.rkLock1 = Sprite("fullbore_lock1");
    cs.rkLock2 = Sprite("fullbore_lock2");
    cs.hipHopBio = Text("Faint Shadow Bio", "Faint Shadow: hip hop.").gameObject;
    cs.elecBio = Text("Heretic Bio", "Heretic: electronic.").gameObject;
    cs.rockBio = Text("Fullbore Bio", "Fullbore: rock.").gameObject;
    // Only the first character's bio starts visible.
    cs.elecBio.SetActive(false);
    cs.rockBio.SetActive(false);
    Button("Start", cs.StartGame);
    Button("Back", cs.GoBack);
  }

  static UnlockPips Pips(string name)
  {
    var pips = Add<UnlockPips>(name);
    pips.offMat = Mat("pip_off");
    pips.onMat = Mat("pip_on");
    pips.label = Add<TextMesh>(name + " Label", pips.gameObject);
    pips.pips = new GameObject[3];
    for (int i = 0; i < 3; i++) {
      pips.pips[i] = Obj(name + " " + (i + 1), pips.gameObject);
      // All three pips start with the off material.
      pips.pips[i].AddComponent<MeshRenderer>().material = pips.offMat;
    }
    return pips;
  }

  static void Intro(string character, string loop)
  {
    var intro = Add<CharacterIntro>("CharacterIntro");
    intro.pages = Pages(character, 3);
    intro.nextButton = Button("Next", intro.Advance);
    intro.playButton = Button("Play", intro.StartGame);
    Button("Back", intro.GoBack);
    intro.audioLoopEvent = loop;
    // The intro reports its progress to the audio system under this parameter name.
    intro.audioParameterName = "introProg";
  }

  static GameObject[] Pages(string what, int count)
  {
    var pages = new GameObject[count];
    for (int i = 0; i < count; i++)
      pages[i] = Text(what + " Page " + (i + 1), what + ": page " + (i + 1) + " of " + count).gameObject;
    return pages;
  }

  static void Tutorial()
  {
    var tut = Add<TutorialScreen>("TutorialScreen");
    tut.pages = Pages("Tutorial", 5);
    tut.prevButton = Button("Previous", tut.PreviousPage);
    tut.nextButton = Button("Next", tut.NextPage);
    tut.skipButton = Button("Skip", tut.GotoCharacterSelect);
    // Skip and Finish both lead to character select.
    tut.finishButton = Button("Finish", tut.GotoCharacterSelect);
    Button("Back", tut.ReturnToMainMenu);
  }

  static void Options()
  {
    var opt = Add<OptionsMenu>("OptionsMenu");
    opt.demoThisPlayerDeck = Data("deck_demo_player.txt");
    opt.demoOtherPlayerDeck = Data("deck_demo_opponent.txt");
    Button("Reset Progress", opt.ResetProgress);
    Button("Demo", opt.StartScriptedDemo);
    Button("Back", opt.GoBack);
  }

  static void PostGame()
  {
    var post = Add<PostgameScreen>("PostgameScreen");
    Button("Continue", post.GotoCharacterSelect);
    Add<EndGameMenu>("EndGameMenu");
  }
}
