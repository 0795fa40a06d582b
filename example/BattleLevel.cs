/*
 * Builds the battle level as a tree of scene objects whose components are wired to each other.
 * Register hands Build to the host under the name "main". Build makes the board root and the game
 * controller, then the slots, both players, the popup, the venue animator and the display buttons,
 * storing each piece in the fields of the scripts that use it. The small helpers at the end place
 * objects in the x-z plane and add renderers, colliders and animator states. CardLabel runs on
 * every card visual and renames it from its card's title, so commands can address cards by name.
 */
using UnityEngine;

// The `main` level (the battle), as its scene would hold it: the game controller, both players, the slots, the card
// prefab, the popup, the venue and the display. The board lies in the x-z plane (the camera looks down -y); this
// player sits at -z, the opponent at +z. Names a player uses: the slots PrepThis1-4, Mix1-4, MixDrum, MixBass,
// ActionSlot; EndTurn; Help, QuitGame, FinishGame; cards by their title (spaces as '_', the opponent's with "Opp_").
public static class BattleLevel
{
  /// <summary>
  /// Lane x positions shared by the prep slots and the four main mix slots, so prep slot i on each
  /// side and mix slot i form one column. The lanes are 1.4 apart and symmetric about 0; the drum
  /// (-3.5) and bass (3.5) mix slots sit just outside them.
  /// </summary>
  static readonly float[] sLaneX = { -2.1f, -0.7f, 0.7f, 2.1f };

  public static void Register()
  {
    Host.RegisterLevel("main", Build);
  }

  static void Build()
  {
    // Root for nearly every visible object; the controller, popup, venue and prefab sources are
    // made with no parent instead.
    GameObject board = Obj("Board", null, 0, 0);

    // The game controller: rules, layout, card data, animator hashes, input and game audio.
    GameObject gc = Obj("GameController", null, 0, 0);
    // CardLabel finds the controller by this tag to reach GameLayout, so renaming the tag breaks
    // the card labels.
    gc.tag = "GameController";
    GameState state = gc.AddComponent<GameState>();
    GameLayout layout = gc.AddComponent<GameLayout>();
    gc.AddComponent<CardDatabase>();
    gc.AddComponent<HashIDs>();
    GameInput input = gc.AddComponent<GameInput>();
    gc.AddComponent<GameAudio>();

    // The card prefab is built here, once per Build, and handed to GameState.
    state.cardPrefab = CardPrefab();

    // Slots: four prep slots a player, the mix (drum, four main, bass) between them, the action slot aside.
    layout.thisPlayerSlots = new Slot[4];
    // These arrays have room for exactly four slots, one per entry of sLaneX, and the loop below
    // fills every index.
    layout.otherPlayerSlots = new Slot[4];
    layout.mainSlots = new GameLayout.MixSlot[4];
    for (int i = 0; i < 4; i++)
    {
      // Prep slots sit at z -1.7 for this player and +1.7 for the opponent, with the mix row
      // between them at z 0. Only mix slots are built with card offsets turned on.
      layout.thisPlayerSlots[i] = MakeSlot(board, "PrepThis" + (i + 1), sLaneX[i], -1.7f, false);
      layout.otherPlayerSlots[i] = MakeSlot(board, "PrepOther" + (i + 1), sLaneX[i], 1.7f, false);
      layout.mainSlots[i] = MakeMixSlot(board, "Mix" + (i + 1), sLaneX[i]);
    }
    layout.drumSlot = MakeMixSlot(board, "MixDrum", -3.5f);
    layout.bassSlot = MakeMixSlot(board, "MixBass", 3.5f);
    // The action slot shares x 5.2 with END TURN and both deck counters, so they form one column
    // at the right.
    layout.actionSlot = MakeSlot(board, "ActionSlot", 5.2f, 0f, false);

    // END TURN (a text with a collider) and the instructions line.
    input.endTurnButtonText = Text("EndTurn", board, 5.2f, -1.7f, "END TURN");
    // The collider gives the text something to hit, which is what makes END TURN clickable.
    Box(input.endTurnButtonText.gameObject, 1.6f, 0.5f);
    input.endTurnInstructions = Obj("Instructions", board, 0f, -5f);
    input.endTurnInstructions.AddComponent<GUIText>();

    // The players.
    MakePlayer(board, "This", -1f);
    // The side argument mirrors every z position: -1 puts this player's objects on the near side,
    // +1 puts the opponent's on the far side. Only the opponent gets a PlayerStrategy component.
    GamePlayer other = MakePlayer(board, "Other", 1f);
    other.gameObject.AddComponent<PlayerStrategy>();

    // The turn popup and the venue with its intro, phase 2, win and loss states.
    GameObject popup = Obj("Popup", null, 0, 0);
    popup.tag = "PlayerPopup";
    // With a null material, Rend gives the popup a placeholder material named after the object
    // ("Popup").
    Rend(popup, null);
    PlayerPopup pp = popup.AddComponent<PlayerPopup>();
    pp.popupText = Text("PopupText", popup, 0, 0, "");
    pp.electronicPopup = Scene.Mat("PopupElectronic");
    pp.hiphopPopup = Scene.Mat("PopupHipHop");
    pp.rockPopup = Scene.Mat("PopupRock");

    GameObject venue = Obj("Venue", null, 0, 0);
    venue.tag = "VenueAnimator";
    venue.AddComponent<AnimationEvents>();
    // The venue's states in order. Events fire at fixed times inside Intro, and StartGame (2.5 s)
    // fires 0.1 s before the timed move to Playing (2.6 s). Moving StartGame past 2.6 would leave
    // Intro before it fires.
    AnimatorController vc = Anim(venue, "Intro", "Playing", "Phase2", "Win", "Lose");
    vc.Event("Intro", 0.1f, "PlayIntroDrone");
    vc.Event("Intro", 0.5f, "PlayThisPlayerIntroVO");
    vc.Event("Intro", 1.5f, "PlayOtherPlayerIntroVO");
    vc.Event("Intro", 2.5f, "StartGame");
    vc.Next("Intro", 2.6f, "Playing");
    // Each of these bools moves the venue into its state once it is set to true; nothing shown
    // here moves it back.
    vc.OnBool("GameIsInPhase2", true, "Phase2");
    vc.OnBool("ThisPlayerWon", true, "Win");
    vc.OnBool("OtherPlayerWon", true, "Lose");
    vc.Event("Win", 0f, "PlayWinVO");
    vc.Event("Lose", 0f, "PlayLoseVO");

    // The display: slipmat and the buttons (help, quit behind a dialog, finish game once the game is over).
    BonusSlipmat slipmat = Rend(Obj("Slipmat", board, 0, 0, -0.1f), Scene.Mat("Slipmat")).gameObject.AddComponent<BonusSlipmat>();
    slipmat.bonusSlipmat = Scene.Mat("BonusSlipmat");

    // The help text sits at z -5.5, just below the instructions line at -5, and it is the only
    // object the Help toggle lists.
    GameObject helpText = Text("HelpText", board, 0f, -5.5f,
      "Drag a card from your hand onto a lit slot, then next turn from its prep slot into the mix. " +
      "Cards in the mix score their crowd points at the end of your turn. Click END TURN when done.").gameObject;
    InstructionsToggle help = Toggle(board, "Help", 0.6f, "SHOW HELP");
    help.toggleObjects = new GameObject[] { helpText };
    // The three toggles stack in the x 6.8 column at z 0.6, 0 and -0.6. Quit and Finish are marked
    // by flags rather than by the objects they toggle.
    Toggle(board, "QuitGame", 0f, "QUIT").isQuitButton = true;
    InstructionsToggle finish = Toggle(board, "FinishGame", -0.6f, "FINISH GAME");
    finish.isFinishGameButton = true;
    // GameState keeps the Finish button so the game can reach it after play ends.
    state.finishGameButton = finish.gameObject;
  }

  /// <summary>
  /// The player's tag becomes "ThisPlayer" or "OtherPlayer" from `who`, and CardLabel relies on
  /// "ThisPlayer" to decide which cards get the "Opp_" prefix. For this player (side -1) the hand
  /// lands at z -3.6 and the score at z -1.
  /// </summary>
  static GamePlayer MakePlayer(GameObject board, string who, float side)
  {
    GameObject go = Obj(who + "Player", board, 0, 0);
    go.tag = who + "Player";
    GamePlayer p = go.AddComponent<GamePlayer>();
    p.handXfm = Obj("Hand" + who, go, 0f, 3.6f * side).transform;
    p.heroDrumXfm = Obj("HeroDrum" + who, go, -2.2f, 3.6f * side).transform;
    p.heroBassXfm = Obj("HeroBass" + who, go, 2.2f, 3.6f * side).transform;
    p.deckCount = Text("Deck" + who, go, 5.2f, 3.6f * side, "");
    p.deckHighlight = Obj("DeckHighlight" + who, go, 5.2f, 3.6f * side);
    p.scoreText = Text("Score" + who, go, -5.2f, 1f * side, "");
    // Anim adds the Animator, and the next line reads that same Animator back for the score meter;
    // the star below works the same way.
    Anim(p.scoreText.gameObject, "Base");
    p.scoreMeter = p.scoreText.GetComponent<Animator>();
    GameObject star = Obj("ScoreStar" + who, go, -5.8f, 1f * side);
    Anim(star, "Base");
    p.scoreStar = star.GetComponent<Animator>();
    p.portraitMesh = Rend(Obj("Portrait" + who, go, -5.2f, 3.6f * side), null);
    p.onMatElec = Scene.Mat("PortraitElectronicOn"); p.offMatElec = Scene.Mat("PortraitElectronicOff");
    p.onMatHipHop = Scene.Mat("PortraitHipHopOn"); p.offMatHipHop = Scene.Mat("PortraitHipHopOff");
    p.onMatRock = Scene.Mat("PortraitRockOn"); p.offMatRock = Scene.Mat("PortraitRockOff");
    p.portraitOnFx = Obj("PortraitFx" + who, go, -5.2f, 3.6f * side);
    GameObject fx = Obj("ScoreFx", null, 0, 0);
    fx.AddComponent<TransformChaser>().minPosUnitsPerSecond = 4f;
    // Every MakePlayer call makes its own ScoreFx prefab, one per player, with no parent and a
    // chaser speed floor of 4.
    p.cardScoreFxPrefab = Host.Prefab(fx);

    APPips pips = Obj("Pips" + who, go, -5.2f, 2.4f * side).AddComponent<APPips>();
    // Pips and banner work out which player they belong to from the sign of side alone: side < 0
    // means this player.
    pips.forThisPlayer = side < 0;
    pips.emptyMat = Scene.Mat("PipEmpty"); pips.offMat = Scene.Mat("PipUsed"); pips.onMat = Scene.Mat("PipOn");
    pips.label = Text("Resources" + who, pips.gameObject, -5.2f, 2.4f * side, "");
    pips.pips = new GameObject[10];
    // Ten pips in a row, with x = -6 + 0.2·i running from -6.0 to -4.2, and z set 0.3 past the
    // label toward the player's edge.
    for (int i = 0; i < 10; i++)
      pips.pips[i] = Rend(Obj("Pip" + who + (i + 1), pips.gameObject, -6f + 0.2f * i, 2.7f * side), null).gameObject;

    PlayerMaterialSwitcher banner = Rend(Obj("Banner" + who, go, -5.2f, 4.2f * side), null).gameObject
      .AddComponent<PlayerMaterialSwitcher>();
    banner.thisPlayer = side < 0;
    banner.hiphopMat = Scene.Mat("BannerHipHop"); banner.electronicMat = Scene.Mat("BannerElectronic"); banner.rockMat = Scene.Mat("BannerRock");
    return p;
  }

  /// <summary>
  /// The slot body sits at y -0.01, just under cards and texts. The Closed/Open states follow the
  /// IsOpen bool both ways. The 1.2 × 1.5 collider is the slot's footprint for clicks and drags.
  /// </summary>
  static Slot MakeSlot(GameObject board, string name, float x, float z, bool offsets)
  {
    GameObject go = Obj(name, board, x, z);
    Slot s = go.AddComponent<Slot>();
    s.slotBody = Rend(Obj(name + "Body", go, x, z, -0.01f), null).gameObject;
    s.rhythmDrumMat = Scene.Mat("SlotDrum"); s.rhythmBassMat = Scene.Mat("SlotBass");
    s.riffMat = Scene.Mat("SlotSample"); s.offMat = Scene.Mat("SlotOff");
    s.doesCardOffsets = offsets;
    AnimatorController c = Anim(go, "Closed", "Open");
    c.OnBool("IsOpen", true, "Open");
    c.OnBool("IsOpen", false, "Closed");
    Box(go, 1.2f, 1.5f);
    return s;
  }

  /// <summary>
  /// A mix slot wraps an ordinary slot at z 0 with offsets on. Its three effect sizes (at y 0.5)
  /// and its two player lights (0.8 toward each side) start inactive.
  /// </summary>
  static GameLayout.MixSlot MakeMixSlot(GameObject board, string name, float x)
  {
    GameLayout.MixSlot m = new GameLayout.MixSlot();
    m.slot = MakeSlot(board, name, x, 0f, true);
    m.fxSmall = Off(Rend(Obj(name + "FxSmall", m.slot.gameObject, x, 0f, 0.5f), null).gameObject);
    m.fxMedium = Off(Rend(Obj(name + "FxMedium", m.slot.gameObject, x, 0f, 0.5f), null).gameObject);
    m.fxLarge = Off(Rend(Obj(name + "FxLarge", m.slot.gameObject, x, 0f, 0.5f), null).gameObject);
    m.thisPlayerLight = Off(Obj(name + "LightThis", m.slot.gameObject, x, -0.8f));
    m.otherPlayerLight = Off(Obj(name + "LightOther", m.slot.gameObject, x, 0.8f));
    return m;
  }

  static InstructionsToggle Toggle(GameObject board, string name, float z, string label)
  {
    GameObject go = Obj(name, board, 6.8f, z);
    Box(go, 1.2f, 0.4f);
    InstructionsToggle t = go.AddComponent<InstructionsToggle>();
    t.label = Text(name + "Label", go, 6.8f, z, label);
    // The toggle list starts empty rather than null; Build replaces it only for Help.
    t.toggleObjects = new GameObject[0];
    return t;
  }

  // The card prefab: Card and its chaser, the hand and board visuals (narrow in the hand so that a fanned hand's
  // cards each keep a spot of their own under the pointer) and the crowd-point burst.
  static GameObject CardPrefab()
  {
    GameObject go = Obj("Card", null, 0, 0);
    Card card = go.AddComponent<Card>();
    // The chaser scales its pursuit by 4, with a floor of 2 units per second, so cards still
    // arrive when they are close to their target.
    TransformChaser chaser = go.AddComponent<TransformChaser>();
    chaser.positionChaseScale = 4f;
    chaser.minPosUnitsPerSecond = 2f;
    card.cardHandPrefab = CardVisualPrefab("CardHand", 0.3f, 1.0f);
    // Hand visuals are 0.3 × 1.0 and board visuals 1.0 × 1.3. These sizes set both the collider
    // and the click area.
    card.cardBoardPrefab = CardVisualPrefab("CardBoard", 1.0f, 1.3f);
    GameObject burst = Obj("CPBurst", null, 0, 0);
    CPBurst b = burst.AddComponent<CPBurst>();
    b.sign = Text("burstSign", burst, 0, 0, "");
    b.value = Text("burstPoints", burst, 0, 0, "");
    card.cpBurstPrefab = Host.Prefab(burst);
    // The card root becomes a prefab only after its component and all its sub-prefabs are wired
    // in.
    return Host.Prefab(go);
  }

  static GameObject CardVisualPrefab(string name, float width, float depth)
  {
    GameObject go = Obj(name, null, 0, 0);
    CardVisual v = go.AddComponent<CardVisual>();
    // This collider, on the visual itself, is what clicks and drags hit, so its size decides how
    // much of the card can be picked.
    Box(go, width, depth);
    v.art = Rend(Obj("art", go, 0, 0), Scene.Mat("CardArt")).gameObject;
    v.cardBody = Rend(Obj("body", go, 0, 0), null).gameObject;
    v.titleText = Text("name", go, 0, 0.5f, "");
    v.costText = Text("cost", go, -0.4f, 0.5f, "");
    v.typeText = Text("type", go, 0, 0.1f, "");
    v.descriptionText = Text("text", go, 0, -0.1f, "");
    // Description text is drawn smaller and wrapped at 1.5 units; the other texts keep the
    // defaults.
    v.descriptionText.characterSize = 0.1f;
    v.descriptionText.gameObject.AddComponent<TextWrapper>().wrapWidth = 1.5f;
    v.powerText = Text("power", go, -0.4f, -0.5f, "");
    v.cpText = Text("cp", go, 0.4f, -0.5f, "");
    v.abilityIndicator = Obj("ability", go, 0.4f, 0.5f);
    v.affectedHighlight = Off(Obj("affected", go, 0, 0));
    v.riffCardMat = Scene.Mat("CardSample"); v.drumCardMat = Scene.Mat("CardBeat"); v.bassCardMat = Scene.Mat("CardBassline");
    v.actionCardMat = Scene.Mat("CardAction"); v.effectCardMat = Scene.Mat("CardEffect");
    v.statTextMat = Scene.Mat("Stat"); v.statTextBetterMat = Scene.Mat("StatBetter"); v.statTextWorseMat = Scene.Mat("StatWorse");
    go.AddComponent<CardLabel>().where = Text("where", go, 0, -0.3f, "");
    // A card plays its death through a Die trigger into Dying, which moves on to Dead after 0.5 s.
    AnimatorController c = Anim(go, "Base Layer.Idle", "Base Layer.Dying", "Base Layer.Dead");
    c.OnTrigger("Die", "Base Layer.Dying");
    c.Next("Base Layer.Dying", 0.5f, "Base Layer.Dead");
    return Host.Prefab(go);
  }

  // What the card's face shows besides its texts (where it lies, the status icons and stats its animator shows), and its name
  // for the player's commands: the visual (the object with the collider) and its title are named after the card's
  // title, spaces as '_', the opponent's cards with "Opp_" and a "_2" etc. when the name is taken.
  class CardLabel : MonoBehaviour
  {
    /// <summary>
    /// Every live label, on both sides, is kept here so a new name can be checked against all the
    /// others. Awake adds a label and OnDestroy removes it.
    /// </summary>
    static readonly System.Collections.Generic.List<CardLabel> sAll = new System.Collections.Generic.List<CardLabel>();

    public TextMesh where;

    void Awake() { sAll.Add(this); }
    void OnDestroy() { sAll.Remove(this); }

    void Update()
    {
      // The visual must be a direct child of a Card. A label with no such parent, a CardID of -1
      // or no owner is left untouched.
      Card card = transform.parent ? transform.parent.GetComponent<Card>() : null;
      if (!card || card.CardID() == -1 || !card.Owner())
        return;
      // For an opponent's card titled "Big Drum" this gives "OPP_BIG_DRUM"... more exactly
      // "Opp_BIG_DRUM": the title is upper-cased and its spaces become underscores.
      string want = (card.Owner().CompareTag("ThisPlayer") ? "" : "Opp_") + card.Data().name.ToUpper().Replace(' ', '_');
      // A name that already matches, or carries a suffix such as "_2", is kept. This stops a label
      // from renaming itself every frame.
      if (name != want && !name.StartsWith(want + "_"))
      {
        string n = want;
        // Tries the bare name first, then "_2", "_3" and so on, until no other live label holds
        // it. With two copies already named X and X_2, a third becomes X_3.
        for (int i = 2; sAll.Exists(l => l != this && l.name == n); i++)
          n = want + "_" + i;
        name = n;
      }
      CardVisual visual = GetComponent<CardVisual>();
      visual.titleText.name = name;
      // Power and crowd-point texts show only while the visual's animator has ShowsStats set.
      visual.cpText.renderer.enabled = visual.powerText.renderer.enabled = GetComponent<Animator>().GetBool("ShowsStats");
      // The slot is looked up again on every Update, so the location text follows the card as it
      // moves.
      Slot slot = GameObject.FindGameObjectWithTag("GameController").GetComponent<GameLayout>().SlotContainingCard(card);
      where.text = (slot ? slot.name : card.Owner().HasCardInHand(card) ? "hand" : card.Data().isHero ? "hero" : "") +
        (card.HasStatus(CardStatus.kMuted) ? " MUTED" : "") + (card.HasStatus(CardStatus.kPrepping) ? " PREPPING" : "") +
        (card.HasStatus(CardStatus.kExclusive) ? " EXCLUSIVE" : "");
    }
  }

  /// <summary>
  /// Sets the world position after parenting, so every caller passes board coordinates, not offsets
  /// from the parent. y is height toward the camera and defaults to 0.
  /// </summary>
  static GameObject Obj(string name, GameObject parent, float x, float z, float y = 0f)
  {
    GameObject go = Scene.Obj(name, parent);
    go.transform.position = new Vector3(x, y, z);
    return go;
  }

  /// <summary>
  /// Returns the object so a call can be wrapped around the expression that created it.
  /// </summary>
  static GameObject Off(GameObject go)
  {
    go.SetActive(false);
    return go;
  }

  static TextMesh Text(string name, GameObject parent, float x, float z, string text)
  {
    // Texts are lifted to y 0.02, above surfaces at 0 and slot bodies at -0.01, so they draw on
    // top.
    GameObject go = Obj(name, parent, x, z, 0.02f);
    Rend(go, null);
    TextMesh t = go.AddComponent<TextMesh>();
    t.text = text;
    return t;
  }

  static MeshRenderer Rend(GameObject go, Material mat)
  {
    MeshRenderer r = go.AddComponent<MeshRenderer>();
    // A null material falls back to a placeholder named after the object, so Rend(go, null) on
    // "Popup" gives a material named "Popup".
    r.material = mat != null ? mat : Scene.Mat(go.name);
    return r;
  }

  static BoxCollider Box(GameObject go, float width, float depth)
  {
    BoxCollider b = go.AddComponent<BoxCollider>();
    // The box is 0.1 tall in y, with width along x and depth along z, matching how the board lies.
    b.size = new Vector3(width, 0.1f, depth);
    return b;
  }

  /// <summary>
  /// States are added in the order given. The controller is returned so callers can add events and
  /// transitions.
  /// </summary>
  static AnimatorController Anim(GameObject go, params string[] states)
  {
    Animator a = go.AddComponent<Animator>();
    a.controller = new AnimatorController();
    foreach (string s in states)
      a.controller.State(s);
    return a.controller;
  }
}
