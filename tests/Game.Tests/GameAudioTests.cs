/*
 * Builds a minimal game scene by hand and drives GameAudio through GameLayout, checking the log
 * lines it writes and the effect objects it switches. The scene has audio managers, a GameSetup
 * whose one-card CSV gives card 7 the audio hiphop_boom_bap, a player, and a GameController with
 * CardDatabase, GameAudio and GameLayout whose mix slots carry small, medium and large effect
 * objects. Each Debug message is collected through Debug.Logged, and the handler is removed in
 * finally so later tests don't keep adding to this list.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

public class GameAudioTests
{
    static GameObject NewSlot(string name)
    {
        var go = new GameObject(name);
        go.AddComponent<BoxCollider>();
        go.AddComponent<Slot>();
        return go;
    }

    /// <summary>
    /// The three effects start inactive, so the frame loops below can tell that the loop's cue
    /// notes switched them on. The lights are left active.
    /// </summary>
    static GameLayout.MixSlot NewMixSlot(string name)
    {
        var mix = new GameLayout.MixSlot();
        mix.slot = NewSlot(name).GetComponent<Slot>();
        mix.fxSmall = new GameObject(name + " fx small");
        mix.fxMedium = new GameObject(name + " fx medium");
        mix.fxLarge = new GameObject(name + " fx large");
        mix.thisPlayerLight = new GameObject(name + " light");
        mix.otherPlayerLight = new GameObject(name + " other light");
        mix.fxSmall.SetActive(false);
        mix.fxMedium.SetActive(false);
        mix.fxLarge.SetActive(false);
        return mix;
    }

    [Fact]
    public void MasterTimelineCardLoopsMidiEffectsAndCrowd()
    {
        Host.Reset();
        // The path is built from the test's output directory, so the StreamingAssets data must sit
        // beside the test assembly.
        Host.DataPath = Path.Combine(System.AppContext.BaseDirectory, "Assets", "StreamingAssets"); // the shipped card music
        var log = new List<string>();
        System.Action<LogType, string> logged = (type, text) => log.Add(text);
        Debug.Logged += logged;
        try
        {
            GameAudio audio = null;
            GameLayout layout = null;
            CardDatabase database = null;
            GamePlayer player = null;
            var cards = new Card[2];
            // Objects are created inside Host.Build and kept in the locals declared above, because
            // they are used after it returns.
            Host.Build(() =>
            {
                var manager = new GameObject("AudioManager");
                manager.AddComponent<AudioManager>();
                manager.AddComponent<DaldalinAudioMgr>();
                // The "play music" and "stop music" lines checked below carry this row's Audio
                // value, hiphop_boom_bap, with .midisong added.
                new GameObject("GameSetup").AddComponent<GameSetup>().cardDatabaseCSV =
                    new TextAsset("CID,Name,Type,Audio\n7,Beat,riff,hiphop_boom_bap\n");
                var playerObject = new GameObject("Player");
                playerObject.tag = "ThisPlayer";
                player = playerObject.AddComponent<GamePlayer>();
                playerObject.SetActive(false);
                var controller = new GameObject("GameController");
                controller.tag = "GameController";
                database = controller.AddComponent<CardDatabase>();
                audio = controller.AddComponent<GameAudio>();
                layout = controller.AddComponent<GameLayout>();
                // There are no prep slots, only the two mix slots, bass, drum and the action slot.
                layout.thisPlayerSlots = new Slot[0];
                layout.otherPlayerSlots = new Slot[0];
                layout.mainSlots = new[] { NewMixSlot("Mix 1"), NewMixSlot("Mix 2") };
                layout.bassSlot = NewMixSlot("Bass");
                layout.drumSlot = NewMixSlot("Drum");
                layout.actionSlot = NewSlot("Action").GetComponent<Slot>();
                for (int i = 0; i < cards.Length; ++i)
                {
                    var card = new GameObject("Card " + i);
                    card.AddComponent<TransformChaser>();
                    cards[i] = card.AddComponent<Card>();
                }
            });
            // The CSV is parsed before the cards are set from id 7 below.
            database.ParseCSV();
            foreach (Card card in cards)
            {
                card.SetFromCardID(7);
                card.SetOwner(player);
            }

            // The master timeline starts and its tick moves on with the frames.
            audio.StartGameAudio();
            Assert.Contains(log, line => line.Contains("play music .musictimeline"));
            int tick = audio.MasterTimelineTick();
            Host.Frame();
            Host.Frame();
            Assert.True(audio.MasterTimelineTick() > tick);

            // Two copies in the mix play the card's loop once.
            layout.AssignCardToSlot(cards[0], layout.mainSlots[0].slot);
            layout.AssignCardToSlot(cards[1], layout.mainSlots[1].slot);
            // Both cards are card 7, yet exactly one "play music" line is expected for the two
            // copies.
            Assert.Single(log.FindAll(line => line.Contains("play music hiphop_boom_bap.midisong")));

            // The loop's cue notes 0, 1 and 2 switch the small, medium and large effects of the card's slots on and off.
            GameLayout.MixSlot mix = layout.mainSlots[0];
            var seenOn = new bool[3];
            var seenOffAfterOn = new bool[3];
            var fx = new[] { mix.fxSmall, mix.fxMedium, mix.fxLarge };
            for (float t = 0; t < 2.5f; t += Host.FrameTime)
            {
                Host.Frame();
                for (int i = 0; i < 3; ++i)
                {
                    // This is updated before seenOn, so an effect only counts as switched off if
                    // it was on in an earlier frame. For example, on in frame 1 sets seenOn, and
                    // off in frame 2 then sets seenOffAfterOn.
                    seenOffAfterOn[i] |= seenOn[i] && !fx[i].activeSelf;
                    seenOn[i] |= fx[i].activeSelf;
                }
            }
            Assert.Equal(new[] { true, true, true }, seenOn);
            Assert.Equal(new[] { true, true, true }, seenOffAfterOn);

            // The crowd waited, then cheered for the mix.
            Assert.Contains(log, line => line.Contains("play sound event:/Crowd/crowd_loop_main"));
            Assert.Contains(log, line => line.Contains("play sound event:/Crowd/crowd_oneoff"));

            // Removing the last copy stops the loop, and the crowd gets annoyed at the empty mix.
            layout.RemoveCard(cards[0]);
            // The second copy is still in the mix, so no stop is expected yet.
            Assert.DoesNotContain(log, line => line.Contains("stop music hiphop_boom_bap.midisong"));
            layout.RemoveCard(cards[1]);
            Assert.Contains(log, line => line.Contains("stop music hiphop_boom_bap.midisong"));
            // The annoyed crowd is only checked after a frame, not straight after RemoveCard.
            Host.Frame();
            Assert.Contains(log, line => line.Contains("play sound event:/Crowd/silence_cheer_chant"));

            // A loop that enters the mix while it is previewed still lights its slot's effects after the preview.
            foreach (GameObject effect in fx)
            {
                // Switching the effects off first means `lit` can only be set by effects turned on
                // after the preview.
                effect.SetActive(false);
            }
            // The order under test: the card enters its slot while its id is being previewed, and
            // the preview stops afterwards.
            audio.StartPreviewing(7);
            layout.AssignCardToSlot(cards[0], mix.slot);
            audio.StopPreviewing();
            bool lit = false;
            for (float t = 0; t < 2.5f; t += Host.FrameTime)
            {
                Host.Frame();
                lit |= mix.fxSmall.activeSelf || mix.fxMedium.activeSelf || mix.fxLarge.activeSelf;
            }
            Assert.True(lit);
        }
        finally
        {
            // Without this the handler would stay subscribed and keep filling this test's list in
            // later tests.
            Debug.Logged -= logged;
        }
    }
}
