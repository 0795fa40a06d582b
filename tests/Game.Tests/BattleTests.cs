using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Steamworks;
using UnityEngine;
using Xunit;

// The battle (`main`) played through the level as the start builds it, then the rules they rest on.
public class BattleTests
{
    // A small card set for plain numbers: heroes 1-2, Loop 3 (2 power, 3 CP), Horns 4 (3 power, 2 CP); card 9 is the
    // card under test, its type and ability given by the test.
    const string kCards = "CID,Name,Type,Genre,Cost,Power,CP,Hero,Audio,Ability,Text\n" +
        "1,Kick,rhythm_drum,hiphop,0,2,1,yes,kick,,\n2,Sub,rhythm_bass,hiphop,0,2,1,yes,sub,,\n" +
        "3,Loop,riff,hiphop,1,2,3,no,loop,,\"A loop that keeps the crowd moving, bar after bar after bar.\"\n" +
        "4,Horns,riff,rock,2,3,2,no,horns,,\n";
    /// <summary>
    /// Twelve card ids, one per line, heroes first. The hand sizes and deck counts asserted below
    /// follow from this list and seed 1.
    /// </summary>
    const string kDeck = "1\n2\n3\n3\n3\n3\n4\n4\n4\n4\n3\n3\n";

    static GameState sState;
    static GameLayout sLayout;
    static GamePlayer sMe, sOpp;

    /// <summary>
    /// Card 9 has 0 power and 0 CP, so any change the tests see comes from its ability. It shows as
    /// TEST, and "Test card" is its text.
    /// </summary>
    static string TestCards(string type, string ability, int cost = 0)
    {
        return kCards + "9,Test," + type + ",hiphop," + cost + ",0,0,no,test," + ability + ",Test card\n";
    }

    // The start (title: the globals, Steam stats), then `main` with these cards and decks, until this player's turn.
    static void Battle(string cards, string myDeck, string oppDeck, bool demo = true)
    {
        // Tests share static state and run one at a time, so each battle starts from a fresh host.
        Host.Reset();
        // A fixed seed keeps the draws, and so the hand order the tests index into, the same on
        // every run.
        UnityEngine.Random.seed = 1;
        StartRun.Run();
        GameSetup setup = GlobalManager<GameSetup>.Instance;
        // With null, the card database loaded by the start stays in use.
        if (cards != null)
            setup.cardDatabaseCSV = new TextAsset(cards);
        // A name ending in .txt is one of the project's deck files; any other string is the deck
        // itself.
        setup.thisPlayerDeck = myDeck.EndsWith(".txt") ? Scene.Data(myDeck) : new TextAsset(myDeck);
        setup.otherPlayerDeck = oppDeck.EndsWith(".txt") ? Scene.Data(oppDeck) : new TextAsset(oppDeck);
        setup.scriptedDemo = demo;
        Host.LoadLevel("main");
        GameObject gc = GameObject.FindGameObjectWithTag("GameController");
        sState = gc.GetComponent<GameState>();
        sLayout = gc.GetComponent<GameLayout>();
        sMe = GameObject.FindGameObjectWithTag("ThisPlayer").GetComponent<GamePlayer>();
        sOpp = GameObject.FindGameObjectWithTag("OtherPlayer").GetComponent<GamePlayer>();
        // This player's turn is recognised by its instruction text, because that is what a player
        // sees.
        Until(MyTurn);
    }

    static string Shown(string name) { return Host.Find(name).GetComponent<TextMesh>().text; }
    static string Instructions() { return Host.Find("Instructions").GetComponent<GUIText>().text; }
    static bool MyTurn() { return Instructions() == "Click [END TURN] to end your turn."; }
    static Slot S(string name) { return Host.Find(name).GetComponent<Slot>(); }

    /// <summary>
    /// Polls in 0.1 s steps of game time for up to 60 s, then fails the assertion instead of
    /// hanging.
    /// </summary>
    static void Until(Func<bool> done, float seconds = 60f)
    {
        for (float t = 0; !done() && t < seconds; t += 0.1f)
            Host.Wait(0.1f);
        Assert.True(done());
        Host.Frame();
    }

    // The name the player uses for a card: its visual's (the object with the collider).
    static string Name(Card card)
    {
        // Only the child with the CardVisual takes drags and clicks, so its name is the one
        // Host.Drag and Host.Click need. Without one, this gives null.
        foreach (Transform t in card.transform)
            if (t.GetComponent<CardVisual>())
                return t.name;
        return null;
    }

    // A card dealt into a player's hand, as a draw does.
    static Card Give(GamePlayer player, int id)
    {
        // The card skips the deck but gets the same owner and hand setup a draw would.
        Card card = (UnityEngine.Object.Instantiate(sState.cardPrefab) as GameObject).GetComponent<Card>();
        card.SetFromCardID(id);
        card.SetOwner(player);
        player.AddCardToHand(card);
        Host.Frame();
        return card;
    }

    static void Run(IEnumerator routine)
    {
        // A game coroutine only advances as the host runs frames, so this waits on a flag raised
        // once it has finished.
        bool done = false;
        sMe.StartCoroutine(Then(routine, () => done = true));
        Until(() => done);
        Host.Frame();
    }

    static IEnumerator Then(IEnumerator routine, Action done)
    {
        // Yielding a started coroutine resumes only after that routine ends, so done() marks its
        // real end.
        yield return sMe.StartCoroutine(routine);
        done();
    }

    static void Move(GamePlayer player, Card card, params string[] slots)
    {
        // Each step finishes before the next, so a card can go through its prep slot and then into
        // the mix, e.g. "PrepOther1", "Mix1".
        foreach (string slot in slots)
            Run(player.MoveCardToSlot(card, S(slot)));
    }

    static string Where(Card card)
    {
        // A destroyed Unity object tests false, so a card killed in a clash reads "gone".
        if (!card)
            return "gone";
        Slot slot = sLayout.SlotContainingCard(card);
        // Statuses always come in this order, e.g. "Mix1 muted prepping"; a card neither in a slot
        // nor in its owner's hand is "off".
        return (slot ? slot.name : card.Owner().HasCardInHand(card) ? "hand" : "off") +
            (card.HasStatus(CardStatus.kMuted) ? " muted" : "") + (card.HasStatus(CardStatus.kPrepping) ? " prepping" : "") +
            (card.HasStatus(CardStatus.kExclusive) ? " exclusive" : "");
    }

    /// <summary>
    /// Power/CP then place, e.g. "2/3 Mix1 prepping".
    /// </summary>
    static string Stats(Card card) { return card ? card.CurrentPower() + "/" + card.CurrentCrowdPoints() + " " + Where(card) : "gone"; }

    // A whole game, scripted moves on this side (by name, as a player does) and the opponent's AI on the
    // other, to the winner; the win or loss reported, EXIT GAME -> post_game.
    [Fact]
    public void WholeGameToItsEnd()
    {
        // Real card database, rock deck against hip-hop, and not a demo, so a win counts on
        // alpha_rock_wins.
        Battle(null, "deck_rock.txt", "deck_hiphop.txt", false);
        int wins;
        SteamUserStats.GetStat("alpha_rock_wins", out wins);
        int moves = 0;
        // Half-second steps with a 3000 s cap, so a game that never ends fails instead of hanging.
        for (float t = 0; !sState.GameIsOver() && t < 3000f; t += 0.5f)
        {
            Host.Wait(0.5f);
            // A pending target is answered with the first targetable card found, whichever side
            // owns it.
            if (Instructions() == "Click on a card to target it.")
                Host.Click(Name(Card.All().First(c => c.IsTargetable())));
            if (!MyTurn())
                continue;
            // At most 8 scripted moves a turn. A default pair has a null Key, which tests false,
            // so the turn is ended and the count reset.
            KeyValuePair<Card, Slot> move = moves < 8 ? ScriptedMove() : default(KeyValuePair<Card, Slot>);
            if (move.Key)
            {
                Assert.True(Host.Drag(Name(move.Key), move.Value.name));
                moves++;
            }
            else
            {
                Host.Click("EndTurn");
                moves = 0;
            }
        }
        Assert.True(sState.GameIsOver());
        Until(() => Shown("EndTurn") == "EXIT GAME");
        bool won = sState.DidThisPlayerWin();
        Assert.Equal(won ? "YOU WON!" : "YOU LOST.", Instructions());
        Assert.True(Host.Find("FinishGame"));
        int winsAfter;
        SteamUserStats.GetStat("alpha_rock_wins", out winsAfter);
        // The stat rises only on a win.
        Assert.Equal(wins + (won ? 1 : 0), winsAfter);
        Animator venue = GameObject.FindGameObjectWithTag("VenueAnimator").GetComponent<Animator>();
        Assert.Equal(Animator.StringToHash(won ? "Win" : "Lose"), venue.GetCurrentAnimatorStateInfo(0).nameHash);
        // Once the game is over, the END TURN button is EXIT GAME and leads to post_game.
        Host.Click("EndTurn");
        Assert.Equal("post_game", Application.loadedLevelName);
    }

    // This side's script: a usable card onto an empty slot, or into a clash it wins; effects on its own cards.
    static KeyValuePair<Card, Slot> ScriptedMove()
    {
        foreach (Card card in sMe.GetUsableCards())
        {
            foreach (Slot slot in sLayout.ValidSlotsForCard(card))
            {
                Card there = sLayout.CardInSlot(slot);
                CardData.Type type = card.Data().type;
                // Actions always qualify. Effects go only onto this player's own card. Other cards
                // take an empty slot, or an opposing card with strictly less power, so ties are
                // never chosen.
                bool good = type == CardData.Type.kAction || (type == CardData.Type.kEffect ? there.Owner() == sMe :
                    !there || (there.Owner() != sMe && there.CurrentPower() < card.CurrentPower()));
                if (good)
                    return new KeyValuePair<Card, Slot>(card, slot);
            }
        }
        return default(KeyValuePair<Card, Slot>);
    }

    // A drop off any slot returns the card, a drag onto an open slot plays it, a target click finishes a
    // manual ability, END TURN hands the turn over; the help toggle, and quit behind its confirmation dialog.
    [Fact]
    public void PlayerInput()
    {
        // Card 9 is an action that asks for one target and adds 1 power to it. This deck puts it
        // in the opening hand after Loop.
        Battle(TestCards("action", "play|manual:1||adjust_power:1"), "1\n2\n3\n9\n3\n3\n3\n", kDeck);
        Card loop = sMe.CardsInHand()[0];
        Assert.Equal("LOOP", Name(loop));
        // A drop on something that is not a slot returns the card to the hand and leaves the turn
        // running.
        Assert.True(Host.Drag("LOOP", "EndTurn"));
        Host.Wait(0.5f);
        Assert.True(sMe.HasCardInHand(loop));
        Assert.Equal("Click [END TURN] to end your turn.", Instructions());

        Assert.True(Host.Drag("LOOP", "PrepThis1"));
        Until(MyTurn);
        Assert.Equal(S("PrepThis1"), sLayout.SlotContainingCard(loop));
        Assert.True(Host.Drag("TEST", "ActionSlot"));
        Until(() => Instructions() == "Click on a card to target it.");
        Assert.True(loop.IsTargetable());
        Assert.True(Host.Click("LOOP"));
        Until(MyTurn);
        // Loop's 2 power plus 1 from the test card; Loop still preps from its play this turn.
        Assert.Equal("3/3 PrepThis1 prepping", Stats(loop));

        Assert.True(Host.Click("EndTurn"));
        Until(() => sState.CurrentPlayer() == sOpp);
        Assert.Equal("ENEMY TURN", Shown("EndTurn"));

        string help = Shown("HelpLabel");
        Assert.True(Host.Click("Help"));
        Assert.NotEqual(help, Shown("HelpLabel"));
        // The help text shows exactly while the label reads HIDE HELP.
        Assert.Equal(Shown("HelpLabel") == "HIDE HELP", Host.Find("HelpText").renderer.enabled);
        Assert.True(Host.Click("QuitGame"));
        // Cancel closes the dialog and stays in main.
        Assert.True(Host.Click("Cancel"));
        Assert.Equal("main", Application.loadedLevelName);
        Host.Click("QuitGame");
        Host.Click("Confirm");
        Host.Frame();
        Assert.Equal("menu", Application.loadedLevelName);
    }

    // On its turn the opponent plays its best move first (the sample before the heroes, the bassline before
    // the beat on a tie), as long as it has moves, then ends its turn.
    [Fact]
    public void OpponentPlaysItsBestMovesAndEndsItsTurn()
    {
        Battle(kCards, kDeck, kDeck);
        Host.Click("EndTurn");
        Until(() => sState.CurrentPlayer() == sOpp);
        Until(() => sLayout.CardsOwnedBy(sOpp).Count > 0);
        // The opponent's first play is card 3, before either hero.
        Assert.Equal(3, sLayout.CardInSlot(S("PrepOther1")).CardID());
        Until(MyTurn);
        // Sub (2) and Kick (1) tie on power 2, and the bassline goes first.
        Assert.Equal(new[] { 3, 2, 1 }, new[] { "PrepOther1", "PrepOther2", "PrepOther3" }.Select(s => sLayout.CardInSlot(S(s)).CardID()));
        // The opponent stops only when its resources for the turn are spent.
        Assert.Equal(0, sOpp.RemainingResourcesThisTurn());
    }

    // Resource pips, score text, deck count, the score burst, wrapped card text and cards chasing their slots.
    [Fact]
    public void DisplayFollowsTheGame()
    {
        Battle(kCards, kDeck, kDeck);
        APPips pips = Host.Find("PipsThis").GetComponent<APPips>();
        // Resources left / resources this turn; the first turn has 1.
        Assert.Equal("1/1", Shown("ResourcesThis"));
        Assert.Equal("6", Shown("DeckThis"));
        Card loop = sMe.CardsInHand()[0];
        // Loop's long text is wrapped, and the break shows as " / " in the screen dump.
        Assert.Contains(" / ", Host.Screen().Split('\n').First(l => l.StartsWith("text: A loop")));
        Host.Drag("LOOP", "PrepThis1");
        Until(MyTurn);
        // Loop costs 1, so none are left and the first pip is off.
        Assert.Equal("0/1", Shown("ResourcesThis"));
        Assert.Equal(pips.offMat, pips.pips[0].renderer.material);
        Host.Wait(2f);
        // After 2 s the card has caught up with its slot, to 2 decimals of x.
        Assert.Equal(S("PrepThis1").transform.position.x, loop.transform.position.x, 2);
        Host.Click("EndTurn");
        Until(() => sState.CurrentPlayer() == sOpp);
        Until(MyTurn);
        Assert.Equal("2/2", Shown("ResourcesThis"));
        Assert.Equal(pips.onMat, pips.pips[1].renderer.material);
        // The second turn's draw takes the deck from 6 to 5.
        Assert.Equal("5", Shown("DeckThis"));
        Host.Drag("LOOP", "Mix1");
        Until(MyTurn);
        Host.Click("EndTurn");
        Until(() => Host.Find("burstPoints"));
        // The burst shows Loop's 3 CP as the turn ends.
        Assert.Equal("3", Shown("burstPoints"));
        Until(() => sState.CurrentPlayer() == sOpp);
        Assert.Equal("3", Shown("ScoreThis"));
    }

    // Clashes in the mix: the stronger card stays with the difference, the weaker dies; on a tie the incoming card
    // takes the slot with no power left, scores and leaves at the end of the turn; a card played onto its own side's replaces it.
    [Fact]
    public void Clashes()
    {
        Battle(kCards, kDeck, kDeck);
        // Opponent: Horns 3/2 and two Loops at 2/3, one for each mix slot.
        Card oppHorns = Give(sOpp, 4), oppLoop = Give(sOpp, 3), oppLoop2 = Give(sOpp, 3);
        Move(sOpp, oppHorns, "PrepOther1", "Mix1");
        Move(sOpp, oppLoop, "PrepOther2", "Mix2");
        Move(sOpp, oppLoop2, "PrepOther3", "Mix3");
        Card loop = Give(sMe, 3), horns = Give(sMe, 4), tie = Give(sMe, 3), mine = Give(sMe, 3);
        Move(sMe, loop, "PrepThis1", "Mix1");
        // 2 against 3: Loop dies and Horns keeps 3 - 2 = 1 power.
        Assert.Equal("gone", Stats(loop));
        Assert.Equal("1/2 Mix1 prepping", Stats(oppHorns));
        Move(sMe, horns, "PrepThis2", "Mix2");
        Assert.Equal("gone", Stats(oppLoop));
        Assert.Equal("1/2 Mix2 prepping", Stats(horns));
        Move(sMe, tie, "PrepThis3", "Mix3");
        Assert.Equal("gone", Stats(oppLoop2));
        // A 2-2 tie: the incoming Loop keeps the slot with 0 power and its 3 CP.
        Assert.Equal("0/3 Mix3 prepping", Stats(tie));
        Move(sMe, mine, "PrepThis4", "Mix2");
        Assert.Equal("gone", Stats(horns));
        // Played onto its own side's Horns, Loop replaces it without a clash.
        Assert.Equal("2/3 Mix2 prepping", Stats(mine));
        Host.Click("EndTurn");
        Until(() => sState.CurrentPlayer() == sOpp);
        Assert.Equal("gone", Stats(tie));
        // 3 from the tied Loop plus 3 from the replacing Loop; the tied card then leaves.
        Assert.Equal(6, sMe.CrowdPoints);
    }

    // Each activity result on a card (an opposing sample in the mix, 2 power 3 CP, just queued) and on a player
    // (this one: 4 cards in hand against 5, no crowd points, no queued card).
    [Theory]
    [InlineData("play|all|same_owner:no|adjust_power:-1", "1/3 Mix1 prepping | hand 4 cp 0 queued 0")]
    [InlineData("play|all|same_owner:no|adjust_cp:2", "2/5 Mix1 prepping | hand 4 cp 0 queued 0")]
    [InlineData("play|all|same_owner:no|set_power:5", "5/3 Mix1 prepping | hand 4 cp 0 queued 0")]
    [InlineData("play|all|same_owner:no|set_cp:0", "2/0 Mix1 prepping | hand 4 cp 0 queued 0")]
    [InlineData("play|all|same_owner:no|destroy", "gone | hand 4 cp 0 queued 0")]
    [InlineData("play|all|same_owner:no|return_to_hand", "2/3 hand | hand 4 cp 0 queued 0")]
    [InlineData("play|all|same_owner:no|add_status:muted", "2/3 Mix1 muted prepping | hand 4 cp 0 queued 0")]
    [InlineData("play|all|same_owner:no|remove_status:prepping", "2/3 Mix1 | hand 4 cp 0 queued 0")]
    [InlineData("play|all|same_owner:no|mute_or_adjust_power:-1/mute_or_adjust_power:-1", "1/3 Mix1 muted prepping | hand 4 cp 0 queued 0")]
    [InlineData("play|all|same_owner:no|absorb_power", "0/3 Mix1 prepping | hand 4 cp 0 queued 0")]
    [InlineData("play|player:owner||draw:2", "2/3 Mix1 prepping | hand 6 cp 0 queued 0")]
    [InlineData("play|player:owner||draw:-1", "2/3 Mix1 prepping | hand 3 cp 0 queued 0")]
    [InlineData("play|player:owner||draw_random_samples:1", "2/3 Mix1 prepping | hand 5 cp 0 queued 0")]
    [InlineData("play|player:owner||draw_to_match", "2/3 Mix1 prepping | hand 5 cp 0 queued 0")]
    [InlineData("play|player:owner||queue_card_id:4", "2/3 Mix1 prepping | hand 4 cp 0 queued 1")]
    [InlineData("play|player:owner||adjust_cp:3", "2/3 Mix1 prepping | hand 4 cp 3 queued 0")]
    [InlineData("play|player:owner||set_cp:7", "2/3 Mix1 prepping | hand 4 cp 7 queued 0")]
    public void ActivityResults(string ability, string expected)
    {
        Battle(TestCards("action", ability), kDeck, kDeck);
        Card target = Give(sOpp, 3);
        Move(sOpp, target, "PrepOther1", "Mix1");
        // The extra card leaves the opponent with 5 in hand against this player's 4, which
        // draw_to_match evens.
        Give(sOpp, 3);
        Move(sMe, Give(sMe, 9), "ActionSlot");
        // Four prep slots minus the open ones gives the queued count, so queue_card_id:4 shows as
        // 1. Two mute_or_adjust_power results give both the mute and 1 less power.
        Assert.Equal(expected, Stats(target) + " | hand " + sMe.CardsInHand().Count + " cp " + sMe.CrowdPoints +
            " queued " + (4 - sLayout.OpenPrepSlotsForPlayer(sMe).Count));
    }

    // Statuses: a prepping card can't move until its owner's turn ends; a muted card doesn't score and is unmuted
    // after the turn; an exclusive card in the mix takes every sample.
    [Fact]
    public void Statuses()
    {
        Battle(kCards, kDeck, kDeck);
        Card loop = sMe.CardsInHand()[0], muted = Give(sMe, 3);
        Move(sMe, loop, "PrepThis1");
        Assert.Equal("PrepThis1 prepping", Where(loop));
        // A card prepping this turn is not usable.
        Assert.DoesNotContain(loop, sMe.GetUsableCards());
        Move(sMe, muted, "PrepThis2", "Mix2");
        muted.AddStatus(CardStatus.kMuted);
        Host.Click("EndTurn");
        Until(() => sState.CurrentPlayer() == sOpp);
        // The only card in the mix is muted, so nothing scores.
        Assert.Equal(0, sMe.CrowdPoints);
        Assert.Equal("Mix2", Where(muted));
        Until(MyTurn);
        Assert.Contains(loop, sMe.GetUsableCards());
        // Once its owner's turn has ended, Loop can go to any of the 4 slots; an exclusive card
        // then narrows them to its own.
        Assert.Equal(4, sLayout.ValidSlotsForCard(loop).Count);
        muted.AddStatus(CardStatus.kExclusive);
        Assert.Equal(new[] { S("Mix2") }, sLayout.ValidSlotsForCard(loop));
    }

    // An effect played onto a card joins it: its text is added to the card's, its ability fires on its trigger; the
    // effect's preview under the pointer goes with it.
    [Fact]
    public void EffectAddedToACard()
    {
        // Card 9 is an effect that gives its owner 2 CP when the card it joins scores.
        Battle(TestCards("effect", "score|player:owner||adjust_cp:2"), "1\n2\n3\n9\n3\n3\n3\n", kDeck);
        Card loop = sMe.CardsInHand()[0], effect = sMe.CardsInHand()[1];
        Assert.True(Host.Drag("LOOP", "PrepThis1"));
        Until(MyTurn);
        Assert.True(Host.Drag("TEST", "PrepThis1"));
        // Joining destroys the effect card, which then tests false.
        Until(() => !effect);
        Host.Wait(0.2f);
        Assert.DoesNotContain("name: TEST", Host.Screen());
        Assert.Contains("bar. +EFFECT: / Test card", Host.Screen());
        Move(sMe, loop, "Mix1");
        Host.Click("EndTurn");
        Until(() => sState.CurrentPlayer() == sOpp);
        // 5 = Loop's 3 CP plus the effect's 2.
        Assert.Equal(5, sMe.CrowdPoints);
    }

    // Scoring at the end of a turn: every unmuted card in the mix adds its crowd points; at the target the game is
    // over and this player has won (a scripted demo's win is not counted on Steam).
    [Fact]
    public void ScoringAndTheEndOfTheGame()
    {
        Battle(kCards, kDeck, kDeck);
        int wins;
        SteamUserStats.GetStat("alpha_hiphop_wins", out wins);
        // With the target lowered to 5, Loop (3 CP) and Horns (2 CP) end the game in one turn. The
        // card left prepping does not score.
        sState.targetCrowdPoints = 5;
        Card loop = Give(sMe, 3), horns = Give(sMe, 4), queued = Give(sMe, 3);
        Move(sMe, loop, "PrepThis1", "Mix1");
        Move(sMe, horns, "PrepThis2", "Mix2");
        Move(sMe, queued, "PrepThis3");
        Host.Click("EndTurn");
        Until(() => sState.GameIsOver());
        Assert.Equal(5, sMe.CrowdPoints);
        Assert.True(sState.DidThisPlayerWin());
        Until(() => Instructions() == "YOU WON!");
        Assert.Equal("EXIT GAME", Shown("EndTurn"));
        Assert.Equal("5", Shown("ScoreThis"));
        int winsAfter;
        SteamUserStats.GetStat("alpha_hiphop_wins", out winsAfter);
        // The battle is a scripted demo by default, so the win leaves the stat unchanged.
        Assert.Equal(wins, winsAfter);
    }

    // The scripted demo deals the demo deck in its fixed order.
    [Fact]
    public void ScriptedDemoDealsInTheDecksOrder()
    {
        Battle(null, "deck_demo_player.txt", "deck_demo_opponent.txt");
        // The demo deals its deck file in order, unshuffled.
        Assert.Equal(new[] { 103, 203, 205, 106 }, sMe.CardsInHand().Select(c => c.CardID()));
    }
}
