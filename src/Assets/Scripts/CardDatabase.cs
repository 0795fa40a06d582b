/*
 * Builds two lookup tables keyed by card ID from the CSV text asset held by the GameSetup global:
 * one of gameplay data and one of audio settings. Awake creates the empty tables, and ParseCSV
 * must run after it and before any lookup. ParseCSV reads the header row to learn the column
 * order, then parses each later row field by field, passing the Type, Genre and Ability cells to
 * the private parse helpers. Each accepted row adds an entry to both tables under the same ID, so
 * both hold the same IDs. The Get methods and NumCards only read the tables afterward.
 */
using UnityEngine;
using System.Collections.Generic;

/**
 * Parses the CSV that contains all the data for cards and provides
 * an interface for obtaining card data given a card ID.
 */
public class CardDatabase : MonoBehaviour
{
    /// <summary>
    /// Gameplay data per card ID; filled only by ParseCSV.
    /// </summary>
    private Dictionary<int, CardData> mData;
    /// <summary>
    /// Audio settings per card ID, added right after the matching mData entry.
    /// </summary>
    private Dictionary<int, CardAudio> mAudio;

    private void Awake()
    {
        // The tables are created here rather than in ParseCSV, so a second ParseCSV call would add
        // to the existing entries and warn on every repeated ID instead of replacing them.
        mData = new Dictionary<int, CardData>();
        mAudio = new Dictionary<int, CardAudio>();
    }

    public void ParseCSV()
    {
        // Splitting on '\n' alone leaves a trailing '\r' on Windows line endings; the Trim calls
        // below remove it along with other edge whitespace.
        string[] lines = GlobalManager<GameSetup>.Instance.cardDatabaseCSV.text.Split('\n');
        // The first row names the columns, and field k of every later row is matched to
        // headers[k], so columns may appear in any order; ","[0] is simply the comma character.
        string[] headers = lines[0].Trim().Split(","[0]);

        for (int i = 1; i < lines.Length; ++i)
        {
            string[] parts = lines[i].Trim().Split(","[0]);

            // Blank lines, such as the one after a trailing newline, trim to a single empty part
            // and are skipped.
            if (parts.Length <= 1)
            {
                continue;
            }

            // set all defaults
            int cardID = -1;
            // These defaults stand for any cell left empty and any column the header row lacks;
            // cardID -1 marks a row with no ID so it can be rejected below.
            CardData.Type cardType = CardData.Type.kRhythmDrum;
            CardData.Genre cardGenre = CardData.Genre.kRock;
            string cardName = string.Empty;
            string cardText = string.Empty;
            int cardCost = 0;
            int cardPower = 0;
            int cardCrowdPoints = 0;
            bool cardIsHero = false;
            string cardImage = string.Empty;
            string cardAudio = string.Empty;
            bool cardHasMultipleKeys = false;

            // Stays null unless the Ability cell is non-empty; CardVisual reads a null activity as
            // a card with no ability.
            CardActivity? cardActivity = null;
            string currentText = string.Empty;
            // Index of the header for the next complete field; it advances once per finished
            // field, not once per comma piece.
            int header = 0;

            // parse the CSV; in order to support commas as part of string fields, we split
            // on commas with an active concatenation
            for (int j = 0; j < parts.Length; ++j)
            {
                // concatenate current string together
                currentText += parts[j];

                // detect an active concatenation break after an odd quotation mark
                if (currentText.Split("\""[0]).Length % 2 == 0)
                {
                    // An odd number of quote marks splits into an even number of pieces, meaning a
                    // quoted field is still open, so the comma eaten by the split is put back and
                    // the next piece is joined on. Example: the row 7,"Hi, there" gives pieces 7,
                    // "Hi and  there"; "Hi holds one quote (2 pieces, even) and becomes "Hi, and
                    // adding  there gives two quotes (3 pieces, odd), which closes the field.
                    currentText += ",";
                }
                else
                {
                    // trim it all
                    currentText = currentText.Trim();

                    // remove leading/trailing quotations
                    if (currentText.Length > 0 &&
                        currentText[0] == '"' && currentText[currentText.Length - 1] == '"')
                    {
                        // Only a field that both starts and ends with a quote loses that pair, and
                        // the inner text is trimmed again, so "Hi, there" ends up as Hi, there.
                        currentText = currentText.Substring(1, currentText.Length - 2);
                        currentText = currentText.Trim();
                    }

                    // Each finished field takes the next header name in order.
                    string headerText = headers[header];

                    if (headerText == "CID")
                    {
                        if (currentText != string.Empty)
                        {
                            // Empty cells keep the default; non-empty text that is not an integer
                            // makes Convert.ToInt32 throw, which ends the whole parse.
                            cardID = System.Convert.ToInt32(currentText);
                        }
                    }
                    else if (headerText == "Name")
                    {
                        cardName = currentText;
                    }
                    else if (headerText == "Type")
                    {
                        // Unknown type strings log an error and fall back to kRiff.
                        cardType = ParseCardType(currentText);
                    }
                    else if (headerText == "Instrument")
                    {
                    }
                    else if (headerText == "Cost")
                    {
                        if (currentText != string.Empty)
                        {
                            cardCost = System.Convert.ToInt32(currentText);
                        }
                    }
                    else if (headerText == "CP")
                    {
                        if (currentText != string.Empty)
                        {
                            cardCrowdPoints = System.Convert.ToInt32(currentText);
                        }
                    }
                    else if (headerText == "Genre")
                    {
                        // An empty Genre cell gives kNone rather than the kRock default.
                        cardGenre = ParseCardGenre(currentText);
                    }
                    else if (headerText == "Power")
                    {
                        if (currentText != string.Empty)
                        {
                            cardPower = System.Convert.ToInt32(currentText);
                        }
                    }
                    else if (headerText == "Hero")
                    {
                        // Only the exact lowercase yes counts as true; Yes, an empty cell or
                        // anything else gives false.
                        cardIsHero = (currentText == "yes");
                    }
                    else if (headerText == "Image")
                    {
                        cardImage = currentText;
                    }
                    else if (headerText == "Audio")
                    {
                        cardAudio = currentText;
                    }
                    else if (headerText == "Multiple Keys")
                    {
                        // Same yes-only rule as Hero; this flag reaches CardAudio only, never
                        // CardData.
                        cardHasMultipleKeys = (currentText == "yes");
                    }
                    else if (headerText == "Ability")
                    {
                        if (currentText != string.Empty)
                        {
                            // The ability mini-format is parsed separately by ParseActivity.
                            cardActivity = ParseActivity(currentText);
                        }
                    }
                    else if (headerText == "Text")
                    {
                        cardText = currentText;
                    }
                    else
                    {
                        // An unrecognised column is warned about on every row but still consumes
                        // its field, so later fields stay matched to their headers.
                        Debug.LogWarning("Unknown header \"" + headerText + "\"!");
                    }

                    // Reset for the next field and move on to the next header.
                    currentText = string.Empty;
                    ++header;
                }
            }

            // Rows that never set CID are dropped, with nothing added to either table.
            if (cardID == -1)
            {
                Debug.LogWarning("Card \"" + cardName + "\" is missing id!");
            }
            else if (mData.ContainsKey(cardID))
            {
                // The first row with a given ID wins; later rows with that ID are dropped and
                // neither table changes.
                Debug.LogWarning("Card \"" + cardName + "\" has duplicate id \"" + cardID + "\"!");
            }
            else
            {
                // convert data to card data
                CardData data = new CardData(
                    cardType, cardGenre, cardName, cardText, cardCost, cardPower,
                    cardCrowdPoints, cardIsHero, cardImage, cardActivity);

                // mData is only written here, right before the audio entry, which keeps the two
                // tables on the same IDs.
                mData.Add(cardID, data);

                // Playback style and group follow the card type: a kRhythmBass card loops in
                // cardFxBass, kRhythmDrum and kRiff cards loop in cardFx, a kEffect card gets
                // kEffect with an empty group, and kAction falls to the default kOneOff with an
                // empty group.
                CardAudio.Type audioType;
                string audioGroup = string.Empty;

                // convert data to audio data
                switch (cardType)
                {
                    case CardData.Type.kRhythmDrum:
                        audioType = CardAudio.Type.kLoop;
                        audioGroup = "cardFx";
                        break;
                    case CardData.Type.kRhythmBass:
                        audioType = CardAudio.Type.kLoop;
                        audioGroup = "cardFxBass";
                        break;
                    case CardData.Type.kRiff:
                        audioType = CardAudio.Type.kLoop;
                        audioGroup = "cardFx";
                        break;
                    case CardData.Type.kEffect:
                        audioType = CardAudio.Type.kEffect;
                        break;
                    default:
                        audioType = CardAudio.Type.kOneOff;
                        break;
                }

                CardAudio audio = new CardAudio(audioType, cardAudio, audioGroup, cardHasMultipleKeys);

                mAudio.Add(cardID, audio);
            }
        }
    }

    /**
     * Parses a string that represents a card activity.
     */
    private CardActivity ParseActivity(string activityStr)
    {
        // set defaults
        CardActivity.Trigger trigger = CardActivity.Trigger.kPlay;
        // Stays at the default pair (default key, value 0) when the ability has no targeter
        // section.
        KeyValuePair<CardActivity.TargeterType, int> targeter = new KeyValuePair<CardActivity.TargeterType, int>();
        // Criteria and results stay empty when their sections are missing.
        List<KeyValuePair<CardActivity.TargetCriterion, int>> criteria 
            = new List<KeyValuePair<CardActivity.TargetCriterion, int>>();
        List<KeyValuePair<CardActivity.ResultType, int>> results 
            = new List<KeyValuePair<CardActivity.ResultType, int>>();

        // split on the | to get each piece
        string[] parts = activityStr.Split('|');

        // each activity has a trigger, targeter, criteria, and result
        for (int i = 0; i < parts.Length; ++i)
        {
            // Sections are positional: 0 trigger, 1 targeter, 2 criteria, 3 results. A fifth or
            // later section matches no case and is ignored, and missing trailing sections keep
            // their defaults. Example: play | random:2 | same_owner:no/type:riff | adjust_power:-1
            // yields trigger kPlay, targeter (kRandom, 2), criteria (kSameOwner, 0) and (kType,
            // (int)kRiff), and result (kAdjustPower, -1).
            string part = parts[i].Trim();

            switch (i)
            {
                case 0: // handle triggers
                {
                    // An unknown trigger logs an error and keeps the kPlay default.
                    if (part == "play")
                    {
                        trigger = CardActivity.Trigger.kPlay;
                    }
                    else if (part == "die")
                    {
                        trigger = CardActivity.Trigger.kDie;
                    }
                    else if (part == "start_turn")
                    {
                        trigger = CardActivity.Trigger.kStartTurn;
                    }
                    else if (part == "end_turn")
                    {
                        trigger = CardActivity.Trigger.kEndTurn;
                    }
                    else if (part == "enter_mix")
                    {
                        trigger = CardActivity.Trigger.kEnterMix;
                    }
                    else if (part == "exit_mix")
                    {
                        trigger = CardActivity.Trigger.kExitMix;
                    }
                    else if (part == "deal_damage")
                    {
                        trigger = CardActivity.Trigger.kDealDamage;
                    }
                    else if (part == "score")
                    {
                        trigger = CardActivity.Trigger.kScore;
                    }
                    else
                    {
                        Debug.LogError("Unknown activity trigger \"" + part + "\"!");
                    }

                    break;
                } 

                case 1: // handle targeters
                {
                    // A targeter is a name with an optional :param. Because player, manual and
                    // random read targeterParts[1], they need one.
                    string[] targeterParts = part.Split(':');
                    if (targeterParts[0] == "player")
                    {
                        // The side is stored as Convert.ToInt32(bool): owner gives 1, opponent
                        // gives 0, and a bad param logs an error and also gives 0.
                        bool owner = false;

                        if (targeterParts[1] == "owner")
                        {
                            owner = true;
                        }
                        else if (targeterParts[1] == "opponent")
                        {
                            owner = false;
                        }
                        else
                        {
                            Debug.LogError("Bad TargeterType kPlayer param \"" + targeterParts[1] + "\"!");
                        }

                        targeter = new KeyValuePair<CardActivity.TargeterType, int>(
                            CardActivity.TargeterType.kPlayer, System.Convert.ToInt32(owner));
                    }
                    else if (targeterParts[0] == "auto")
                    {
                        // Targeters that take no param store 0 as the value.
                        targeter = new KeyValuePair<CardActivity.TargeterType, int>(
                            CardActivity.TargeterType.kAuto, 0);
                    }
                    else if (targeterParts[0] == "manual")
                    {
                        // The manual and random param is stored as an integer in the pair's value.
                        targeter = new KeyValuePair<CardActivity.TargeterType, int>(
                            CardActivity.TargeterType.kManual, System.Convert.ToInt32(targeterParts[1]));
                    }
                    else if (targeterParts[0] == "random")
                    {
                        targeter = new KeyValuePair<CardActivity.TargeterType, int>(
                            CardActivity.TargeterType.kRandom, System.Convert.ToInt32(targeterParts[1]));
                    }
                    else if (targeterParts[0] == "all")
                    {
                        targeter = new KeyValuePair<CardActivity.TargeterType, int>(
                            CardActivity.TargeterType.kAll, 0);
                    }
                    else if (targeterParts[0] == "self")
                    {
                        targeter = new KeyValuePair<CardActivity.TargeterType, int>(
                            CardActivity.TargeterType.kSelf, 0);
                    }
                    else if (targeterParts[0] == "adjacent")
                    {
                        targeter = new KeyValuePair<CardActivity.TargeterType, int>(
                            CardActivity.TargeterType.kAdjacent, 0);
                    }
                    else if (targeterParts[0] == "in_front")
                    {
                        targeter = new KeyValuePair<CardActivity.TargeterType, int>(
                            CardActivity.TargeterType.kInFront, 0);
                    }
                    else
                    {
                        // An unknown targeter leaves the default pair in place.
                        Debug.LogError("Unknown targeter type \"" + targeterParts[0] + "\"!");
                    }

                    break;
                }

                case 2: // handle criteria
                {
                    // An empty criteria section, as in play | self | | destroy, adds no criteria.
                    if (part == string.Empty)
                    {
                        break;
                    }

                    // Criteria are slash-separated name:param tokens, and each recognised token
                    // adds one pair in the order written.
                    string[] allCriteria = part.Split('/');

                    foreach (string criterion in allCriteria)
                    {
                        string[] criterionParts = criterion.Split(':');

                        if (criterionParts[0] == "same_owner")
                        {
                            bool sameOwner = false;

                            if (criterionParts[1] == "yes")
                            {
                                sameOwner = true;
                            }
                            else if (criterionParts[1] == "no")
                            {
                                sameOwner = false;
                            }
                            else
                            {
                                Debug.LogError("Bad TargetCriterion kSameOwner param \"" + criterionParts[1] + "\"!");
                            }

                            // Encoded like the player targeter: yes gives 1, no gives 0, and a bad
                            // param logs and gives 0.
                            criteria.Add(new KeyValuePair<CardActivity.TargetCriterion, int>(
                                CardActivity.TargetCriterion.kSameOwner, System.Convert.ToInt32(sameOwner)));
                        }
                        else if (criterionParts[0] == "type")
                        {
                            CardData.Type type = ParseCardType(criterionParts[1]);

                            // Type and genre criteria store the enum cast to int, so readers must
                            // cast the value back to the same enum.
                            criteria.Add(new KeyValuePair<CardActivity.TargetCriterion, int>(
                                CardActivity.TargetCriterion.kType, (int)type));
                        }
                        else if (criterionParts[0] == "instr")
                        {
                            // instr tokens only warn and add no criterion.
                            Debug.LogWarning("Instrumentation criteria not used!");
                        }
                        else if (criterionParts[0] == "genre")
                        {
                            CardData.Genre genre = ParseCardGenre(criterionParts[1]);

                            criteria.Add(new KeyValuePair<CardActivity.TargetCriterion, int>(
                                CardActivity.TargetCriterion.kGenre, (int)genre));
                        }
                        else if (criterionParts[0] == "in_mix")
                        {
                            bool inMix = false;

                            if (criterionParts[1] == "yes")
                            {
                                inMix = true;
                            }
                            else if (criterionParts[1] == "no")
                            {
                                inMix = false;
                            }
                            else
                            {
                                Debug.LogError("Bad TargetCriterion kInMix param \"" + criterionParts[1] + "\"!");
                            }

                            criteria.Add(new KeyValuePair<CardActivity.TargetCriterion, int>(
                                CardActivity.TargetCriterion.kInMix, System.Convert.ToInt32(inMix)));
                        }
                        else
                        {
                            // An unknown criterion is logged and adds nothing.
                            Debug.LogError("Unknown target criterion \"" + criterionParts[0] + "\"!");
                        }
                    }

                    break;
                }

                case 3: // handle results
                {
                    // Results are slash-separated name:param tokens. draw, draw_random_samples,
                    // queue_card_id, the adjust_ and set_ forms and mute_or_adjust_power parse the
                    // param as a signed integer (adjust_cp:-2 stores -2). draw_to_match, destroy,
                    // return_to_hand and absorb_power store 0.
                    string[] allResults = part.Split('/');

                    foreach (string result in allResults)
                    {
                        string[] resultParts = result.Split(':');

                        if (resultParts[0] == "draw")
                        {
                            results.Add(new KeyValuePair<CardActivity.ResultType, int>(
                                CardActivity.ResultType.kDraw, System.Convert.ToInt32(resultParts[1])));
                        }
                        else if (resultParts[0] == "draw_random_samples")
                        {
                            results.Add(new KeyValuePair<CardActivity.ResultType, int>(
                                CardActivity.ResultType.kDrawRandomSamples, System.Convert.ToInt32(resultParts[1])));
                        }
                        else if (resultParts[0] == "draw_to_match")
                        {
                            results.Add(new KeyValuePair<CardActivity.ResultType, int>(
                                CardActivity.ResultType.kDrawToMatch, 0));
                        }
                        else if (resultParts[0] == "queue_card_id")
                        {
                            results.Add(new KeyValuePair<CardActivity.ResultType, int>(
                                CardActivity.ResultType.kQueueCardID, System.Convert.ToInt32(resultParts[1])));
                        }
                        else if (resultParts[0] == "adjust_cp")
                        {
                            results.Add(new KeyValuePair<CardActivity.ResultType, int>(
                                CardActivity.ResultType.kAdjustCP, System.Convert.ToInt32(resultParts[1])));
                        }
                        else if (resultParts[0] == "adjust_power")
                        {
                            results.Add(new KeyValuePair<CardActivity.ResultType, int>(
                                CardActivity.ResultType.kAdjustPower, System.Convert.ToInt32(resultParts[1])));
                        }
                        else if (resultParts[0] == "set_cp")
                        {
                            results.Add(new KeyValuePair<CardActivity.ResultType, int>(
                                CardActivity.ResultType.kSetCP, System.Convert.ToInt32(resultParts[1])));
                        }
                        else if (resultParts[0] == "set_power")
                        {
                            results.Add(new KeyValuePair<CardActivity.ResultType, int>(
                                CardActivity.ResultType.kSetPower, System.Convert.ToInt32(resultParts[1])));
                        }
                        else if (resultParts[0] == "destroy")
                        {
                            results.Add(new KeyValuePair<CardActivity.ResultType, int>(
                                CardActivity.ResultType.kDestroy, 0));
                        }
                        else if (resultParts[0] == "return_to_hand")
                        {
                            results.Add(new KeyValuePair<CardActivity.ResultType, int>(
                                CardActivity.ResultType.kReturnToHand, 0));
                        }
                        else if (resultParts[0] == "add_status")
                        {
                            // Status results store the CardStatus cast to int; an unknown name
                            // becomes kMuted.
                            CardStatus status = ParseCardStatus(resultParts[1]);

                            results.Add(new KeyValuePair<CardActivity.ResultType, int>(
                                CardActivity.ResultType.kAddStatus, (int)status));
                        }
                        else if (resultParts[0] == "remove_status")
                        { 
                            CardStatus status = ParseCardStatus(resultParts[1]);

                            results.Add(new KeyValuePair<CardActivity.ResultType, int>(
                                CardActivity.ResultType.kRemoveStatus, (int)status));
                        }
                        else if (resultParts[0] == "mute_or_adjust_power")
                        {
                            results.Add(new KeyValuePair<CardActivity.ResultType, int>(
                                CardActivity.ResultType.kMuteOrAdjustPower, System.Convert.ToInt32(resultParts[1])));
                        }
                        else if (resultParts[0] == "absorb_power")
                        {
                            results.Add(new KeyValuePair<CardActivity.ResultType, int>(
                                CardActivity.ResultType.kAbsorbPower, 0));
                        }
                        else
                        {
                            // An unknown result is logged and skipped; the other results in the
                            // section are still added.
                            Debug.LogError("Unknown result type \"" + resultParts[0] + "\"!");
                        }
                    }

                    break;
                }

            }
        }

        // Returned even after logged errors, with defaults wherever a piece failed to parse.
        return new CardActivity(trigger, targeter, criteria, results);
    }

    private CardData.Type ParseCardType(string typeStr)
    {
        // Also used for type: criteria in abilities; unknown strings log an error and fall back to
        // kRiff.
        CardData.Type type = CardData.Type.kRiff;

        if (typeStr == "rhythm_drum")
        {
            type = CardData.Type.kRhythmDrum;
        }
        else if (typeStr == "rhythm_bass")
        {
            type = CardData.Type.kRhythmBass;
        }
        else if (typeStr == "riff")
        {
            type = CardData.Type.kRiff;
        }
        else if (typeStr == "action")
        {
            type = CardData.Type.kAction;
        }
        else if (typeStr == "effect")
        {
            type = CardData.Type.kEffect;
        }
        else
        {
            Debug.LogError("Unknown card type \"" + typeStr + "\"!");
        }

        return type;
    }

    private CardData.Genre ParseCardGenre(string genreStr)
    {
        CardData.Genre genre = CardData.Genre.kRock;

        // An empty string is the only way to get kNone; a non-empty unknown string logs an error
        // and falls back to kRock.
        if (genreStr == string.Empty)
        {
            genre = CardData.Genre.kNone;
        }
        else if (genreStr == "rock")
        {
            genre = CardData.Genre.kRock;
        }
        else if (genreStr == "elec")
        {
            genre = CardData.Genre.kElectronic;
        }
        else if (genreStr == "hiphop")
        {
            genre = CardData.Genre.kHipHop;
        }
        else
        {
            Debug.LogError("Unknown card genre \"" + genreStr + "\"!");
        }

        return genre;
    }

    private CardStatus ParseCardStatus(string statusStr)
    {
        // Unknown status names log an error and fall back to kMuted.
        CardStatus status = CardStatus.kMuted;

        if (statusStr == "muted") 
        {
            status = CardStatus.kMuted;
        }
        else if (statusStr == "prepping")
        {
            status = CardStatus.kPrepping;
        }
        else if (statusStr == "exclusive")
        {
            status = CardStatus.kExclusive;
        }
        else
        {
            Debug.LogError("Unknown card status \"" + statusStr + "\"!");
        }

        return status;
    }

    public CardData GetDataForCardID(int cardID)
    {
        // The Dictionary indexer throws KeyNotFoundException for an ID that was never added,
        // including rows dropped for a missing or duplicate ID.
        return mData[cardID];
    }

    public CardAudio GetAudioForCardID(int cardID)
    {
        return mAudio[cardID];
    }

    public int NumCards()
    {
        // Counts accepted cards only; IDs come from the CSV and need not be contiguous, so 0 to
        // NumCards()-1 are not guaranteed to be valid IDs.
        return mData.Keys.Count;
    }
}
