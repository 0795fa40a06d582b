/*
 * Loads the shipped card CSV through a CardDatabase built in a Host scene, then checks the parsed
 * data against the ability text and across the whole set. The checks cover sample abilities, which
 * trigger, targeter, criterion and result values appear, costs and image files. Each deck file is
 * then loaded into a fresh GamePlayer to check its heroes, its shown deck count and its avatar
 * genre. A log listener records every message that is not a plain Log, and the test fails at the
 * end if any were written.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The shipped card database and decks, read by the game's own parsers.
public class GameDataTests
{
    /// <summary>
    /// Paths are built from AppContext.BaseDirectory, so the data files must be copied into the
    /// test output under Assets/Data.
    /// </summary>
    static string DataText(string name)
    {
        return File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Assets", "Data", name));
    }

    /// <summary>
    /// The result is the trigger, then targeter key:value, then the criteria joined by "/", then
    /// the results joined by "/", all separated by single spaces. An activity with no criteria
    /// leaves two spaces in a row, as in "kPlay kPlayer:0  kDraw:-1/kAdjustCP:-2". A card without
    /// an activity gives "".
    /// </summary>
    static string Describe(CardActivity? activity)
    {
        if (!activity.HasValue) return "";
        CardActivity a = activity.Value;
        return a.trigger + " " + a.targeter.Key + ":" + a.targeter.Value + " "
            + string.Join("/", a.targetCriteria.Select(c => c.Key + ":" + c.Value)) + " "
            + string.Join("/", a.results.Select(r => r.Key + ":" + r.Value));
    }

    /// <summary>
    /// The object's name and its tag are both set to the same string.
    /// </summary>
    static GameObject Tagged(string tag)
    {
        GameObject go = new GameObject(tag);
        go.tag = tag;
        return go;
    }

    [Fact]
    public void CardDatabaseAndDecksParseIntoEveryRuleOfTheBattle()
    {
        Host.Reset();
        List<string> problems = new List<string>();
        // Only warnings, errors and other non-Log types are kept, and the list is checked to be
        // empty once all decks have loaded.
        Action<LogType, string> onLog = (type, text) => { if (type != LogType.Log) problems.Add(type + ": " + text); };
        Debug.Logged += onLog;
        try
        {
            CardDatabase db = null;
            // Parsing starts only after this build, which adds the setup object holding the CSV,
            // the tagged GameController with its GameState and CardDatabase, and the other tagged
            // objects; the database is taken out of the closure through db.
            Host.Build(() =>
            {
                new GameObject("setup").AddComponent<GameSetup>().cardDatabaseCSV = new TextAsset(DataText("cards.csv"));
                GameObject controller = Tagged("GameController");
                controller.AddComponent<GameState>();
                db = controller.AddComponent<CardDatabase>();
                Tagged("ThisPlayer"); Tagged("OtherPlayer"); Tagged("PlayerPopup"); Tagged("VenueAnimator");
            });
            db.ParseCSV();

            // The header row is skipped, blank lines such as a trailing newline are ignored, and
            // the first comma field is taken as the id; int.Parse throws on a malformed id and
            // fails the test. The count must equal NumCards, so duplicate ids or rows the parser
            // drops would show up as a mismatch.
            List<int> ids = DataText("cards.csv").Split('\n').Skip(1).Where(l => l.Trim().Length > 0)
                .Select(l => int.Parse(l.Split(',')[0])).ToList();
            List<CardData> cards = ids.Select(id => db.GetDataForCardID(id)).ToList();
            List<CardActivity> acts = cards.Where(c => c.activity.HasValue).Select(c => c.activity.Value).ToList();
            Assert.Equal(ids.Count, db.NumCards());

            // abilities read back as their text says
            Assert.Equal("kPlay kPlayer:0  kDraw:-1/kAdjustCP:-2", Describe(db.GetDataForCardID(105).activity));
            Assert.Equal("kPlay kManual:1 kSameOwner:0/kInMix:0 kAddStatus:1", Describe(db.GetDataForCardID(205).activity));
            Assert.Equal("kStartTurn kAll:0 kSameOwner:1/kType:2 kRemoveStatus:0", Describe(db.GetDataForCardID(202).activity));
            Assert.Equal("kStartTurn kAll:0 kGenre:1/kInMix:1 kSetPower:4", Describe(db.GetDataForCardID(302).activity));
            Assert.Equal("kExitMix kPlayer:1  kQueueCardID:203/kDraw:1", Describe(db.GetDataForCardID(206).activity));
            Assert.Equal("kEndTurn kRandom:1 kSameOwner:0/kInMix:1 kAddStatus:0", Describe(db.GetDataForCardID(201).activity));
            Assert.Equal("kPlay kInFront:0  kMuteOrAdjustPower:-1", Describe(db.GetDataForCardID(304).activity));
            Assert.Equal("", Describe(db.GetDataForCardID(103).activity));

            // across the set: every trigger, targeter, criterion (but the unused instrumentation) and result
            Assert.Equal(Enum.GetValues<CardActivity.Trigger>().SkipLast(1), acts.Select(a => a.trigger).Distinct().OrderBy(t => t));
            Assert.Equal(Enum.GetValues<CardActivity.TargeterType>().SkipLast(1), acts.Select(a => a.targeter.Key).Distinct().OrderBy(t => t));
            // Criteria are also expected to leave out kInstrumentation, in addition to the last
            // enum value.
            Assert.Equal(Enum.GetValues<CardActivity.TargetCriterion>().SkipLast(1).Where(c => c != CardActivity.TargetCriterion.kInstrumentation),
                acts.SelectMany(a => a.targetCriteria).Select(c => c.Key).Distinct().OrderBy(c => c));
            Assert.Equal(Enum.GetValues<CardActivity.ResultType>().SkipLast(1), acts.SelectMany(a => a.results).Select(r => r.Key).Distinct().OrderBy(r => r));
            // Across all results, kAddStatus must be used with exactly three distinct values.
            Assert.Equal(3, acts.SelectMany(a => a.results).Where(r => r.Key == CardActivity.ResultType.kAddStatus).Select(r => r.Value).Distinct().Count());
            // Every card whose type is kAction or later in the enum must carry an activity; the
            // card name is the failure message.
            Assert.All(cards.Where(c => c.type >= CardData.Type.kAction), c => Assert.True(c.activity.HasValue, c.name));
            // The costs in use must be exactly 1 through 10, each value present on at least one
            // card.
            Assert.Equal(Enumerable.Range(1, 10), cards.Select(c => c.cost).Distinct().OrderBy(c => c));
            Assert.Equal("When it dies, return it to its owner's hand.", db.GetDataForCardID(306).description);
            // Each card's image names a .png under Assets/Resources in the test output; the image
            // name is the failure message.
            Assert.All(cards, c => Assert.True(File.Exists(Path.Combine(AppContext.BaseDirectory, "Assets", "Resources", c.image + ".png")), c.image));

            // each deck: its two heroes set aside, the rest in the deck, the genre of its bass hero
            var decks = new[] {
                ("deck_hiphop.txt", CardData.Genre.kHipHop), ("deck_elec.txt", CardData.Genre.kElectronic),
                ("deck_rock.txt", CardData.Genre.kRock), ("deck_demo_player.txt", CardData.Genre.kHipHop),
                ("deck_demo_opponent.txt", CardData.Genre.kRock) };
            // Each deck gets its own GamePlayer, with a TextMesh for the score and one on a
            // separate object for the deck count.
            foreach (var (file, genre) in decks)
            {
                GamePlayer player = null;
                Host.Build(() =>
                {
                    GameObject go = new GameObject(file);
                    player = go.AddComponent<GamePlayer>();
                    player.scoreText = go.AddComponent<TextMesh>();
                    player.deckCount = new GameObject("count").AddComponent<TextMesh>();
                });
                string text = DataText(file);
                player.PopulateDeck(new TextAsset(text));
                // Each non-blank line of a deck file is read as one card id.
                List<CardData> listed = text.Split('\n').Where(l => l.Trim().Length > 0).Select(l => db.GetDataForCardID(int.Parse(l))).ToList();
                // Exactly two heroes, one drum and one bass; they are ordered by type so that file
                // order does not matter.
                Assert.Equal(new[] { CardData.Type.kRhythmDrum, CardData.Type.kRhythmBass },
                    listed.Where(c => c.isHero).Select(c => c.type).OrderBy(t => t));
                Assert.True(listed.Count >= 20, file);
                // The two heroes are set aside, so a deck file of 22 ids should show "20".
                Assert.Equal((listed.Count - 2).ToString(), player.deckCount.text);
                Assert.Equal(genre, player.AvatarGenre());
            }
            Assert.Empty(problems);
        }
        finally
        {
            // Unsubscribing here keeps the handler from outliving the test when an assertion
            // throws.
            Debug.Logged -= onLog;
        }
    }
}
