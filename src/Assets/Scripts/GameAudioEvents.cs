/**
 * Provides path strings to audio events.
 */
public class GameAudioEvents
{
    /// <summary>
    /// Crowd event paths sit under a Crowd/ folder prefix; crowdLoopBaseParam is the only crowd
    /// string without that prefix.
    /// </summary>
    public const string crowdHitIntro           = "Crowd/intro_outro_cheer";
    public const string crowdLoopBase           = "Crowd/crowd_loop_main";
    public const string crowdLoopBaseParam      = "crowd_loop_vol";
    public const string crowdHitWaiting         = "Crowd/crowd_waiting_oneoff";
    public const string crowdHitCheer           = "Crowd/crowd_oneoff";
    public const string crowdLoopChant          = "Crowd/silence_cheer_chant";
    public const string crowdHitClap            = "Crowd/crowd_clap_sync";

    /// <summary>
    /// Card and turn sound effects use bare names with no folder prefix.
    /// </summary>
    public const string sfxCardDraw             = "card_reveal";
    public const string sfxCardPreview          = "cardInspect";
    public const string sfxCardHighlight        = "card_highlight";
    public const string sfxCardPreviewEnd       = "intoHand";
    public const string sfxCardIntoQueue        = "intoQueue";
    public const string sfxCardIntoMix          = "intoMix";
    public const string sfxCardBattle           = "clash";
    public const string sfxCardScore            = "score";
    public const string sfxCardDie              = "cardExpired";
    public const string sfxTurnEnd              = "endTurn";
}
