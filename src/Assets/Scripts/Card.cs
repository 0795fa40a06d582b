/*
 * Models a playable card: immutable definitions (CardAudio, CardData, CardActivity) read from the
 * CardDatabase, and the Card MonoBehaviour that holds one card's live power, crowd points,
 * statuses and attached effect cards. A Card gets its identity from SetFromCardID after Awake. Its
 * state changes are mirrored onto a CardVisual child, which is rebuilt from the cached state
 * whenever the card moves between hand and board. Game events reach a card through
 * FireActivityTrigger, which runs the base activity and then each attached effect's activity as
 * coroutines. RunActivity picks targets by targeter type and applies every result to every target.
 * A static registry of all live cards supports global operations such as toggling colliders.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

using Midi = Daldalin.Audio.Midi;

/// <summary>
/// CardAudio describes the type of audio content associated with a card - its routing tag, the type of
/// associated audio (oneshot, or loop), and whether it has a multiple-key variation. Cards referencing multiple
/// keys of the same audio should have the same card audio definition.
/// </summary>
public class CardAudio
{
    /// <summary>
    /// Kind of audio a card carries; kNumTypes comes after the real values and equals their count,
    /// 3.
    /// </summary>
    public enum Type
    {
        kLoop,
        kOneOff,
        kEffect,

        kNumTypes
    };

    public readonly Type    type;               // the type of audio contained by this card
    public readonly string  tag;                // the routing tag for the audio
    public readonly string  routingEvent;       // the event that the audio's event-oriented router in the Transform Soundscape will be listening on
    public readonly bool    hasMultipleKeys;    // whether this card's audio has many different keys

    public CardAudio( Type _type, string _tag, string _routingEvent, bool _hasMultipleKeys )
    {
        type = _type;
        tag = _tag;
        routingEvent = _routingEvent;
        hasMultipleKeys = _hasMultipleKeys;
    }
};

/// <summary>
/// Defines the type, genre, and activity of a card in all game states. Populated from an asset file
/// (see CardDatabase class).
/// </summary>
public struct CardData
{
    /// <summary>
    /// Values are numbered explicitly from 0 so they can be stored and compared as ints; kNumTypes
    /// equals 5, the count of real types.
    /// </summary>
    public enum Type
    {
        kRhythmDrum = 0,
        kRhythmBass = 1,
        kRiff = 2,
        kAction = 3,
        kEffect = 4,

        kNumTypes
    };

    /// <summary>
    /// kNone (0) is a real value for cards with no genre; GenreToString has no case for it and
    /// returns "Unknown Genre".
    /// </summary>
    public enum Genre
    {
        kNone = 0,
        kRock = 1,
        kElectronic = 2,
        kHipHop = 3,

        kNumGenres
    };

    public readonly Type type;
    public readonly Genre genre;
    public readonly string name;
    public readonly string description;
    public readonly int cost;
    public readonly int power;
    public readonly int crowdPoints;
    public readonly bool isHero;
    public readonly string image;
    /// <summary>
    /// Null when the card has no base activity; FireActivityTrigger then runs only the activities
    /// of attached effects.
    /// </summary>
    public readonly CardActivity? activity;

    public CardData( Type _type, Genre _genre, string _name, string _description, int _cost, int _power, int _crowdPoints, bool _isHero, string _image, CardActivity? _activity )
    {
        type = _type;
        genre = _genre;
        name = _name;
        description = _description;
        cost = _cost;
        power = _power;
        crowdPoints = _crowdPoints;
        isHero = _isHero;
        image = _image;
        activity = _activity;
    }

    /// <summary>
    /// Convert the given type enumeration to its string equivalent.
    /// </summary>
    public static string TypeToString( Type type )
    {
        switch ( type )
        {
        case Type.kRhythmDrum:
            return "Beat";
        case Type.kRhythmBass:
            return "Bassline";
        case Type.kRiff:
            return "Sample";
        case Type.kAction:
            return "Effect";
        case Type.kEffect:
            return "Effect";
        default:
            return "Unknown Type";
        }
    }

    /// <summary>
    /// Convert the given genre enumeration to its string equivalent.
    /// </summary>
    public static string GenreToString( Genre genre )
    {
        switch ( genre )
        {
        case Genre.kRock:
            return "Rock";
        case Genre.kElectronic:
            return "Electronic";
        case Genre.kHipHop:
            return "Hip Hop";
        default:
            return "Unknown Genre";
        }
    }
};

/// <summary>
/// Context struct passed to activities
/// </summary>
public struct CardActivityContext
{
    /// <summary>
    /// self is the card running the activity, target is the implicit target used by
    /// TargeterType.kAuto and may be null, and currentSlot is the slot found for self when the
    /// trigger fired.
    /// </summary>
    public readonly Card self;
    public readonly Card target;
    public readonly Slot currentSlot;

    public CardActivityContext( Card _self, Card _target, Slot _currentSlot )
    {
        self = _self;
        target = _target;
        currentSlot = _currentSlot;
    }
};

/// <summary>
/// Describes one of a card's activities. These describe the way in which a card affects the game when it does something.
/// A card can have zero or more of these, as defined in resources/cardActivities.
/// </summary>
public struct CardActivity
{
    // describes the trigger for this activity
    public enum Trigger
    {
        kPlay,
        kDie,
        kStartTurn,
        kEndTurn,
        kEnterMix,
        kExitMix,
        kDealDamage,
        kScore,

        kNumTriggers
    }

    // describes the type of objects that get targeted by this activity
    public enum TargeterType
    {
        kPlayer,     // requires a single index (0 for self, 1 for opponent)
        kAuto,       // implicit target that's passed in to the activity callback method
        kManual,     // requires a single index (# of manual targets selected)
        kRandom,     // requires a single index (# of random targets)
        kAll,        // requires no index
        kSelf,       // requires no index
        kAdjacent,   // requires no index
        kInFront,    // requires no index

        kNumTargeterTypes
    }

    // describes the criteria used to find targets for this activity
    public enum TargetCriterion
    {
        kSameOwner,       // this card's owner - single int index (0 for self, 1 for opponent)
        kType,            // card type - single int index of type to match
        kInstrumentation, // hip hop card instrumentation - single int index of instrumentation to match
        kGenre,           // card genre - single int index of genre to match
        kInMix,           // card is in the mix (or not) - single int index (1 for true, 0 for false)

        kNumTargetCriteria
    }

    // describes the result that gets applied to the targets chosen by this activity.
    public enum ResultType
    {
        kDraw,                  // num_cards to draw
        kDrawRandomSamples,     // num_cards to draw
        kDrawToMatch,           // no index to match opponent
        kQueueCardID,           // cardID of card to queue
        
        kAdjustCP,        // amount to adjust by
        kAdjustPower,     // amount to adjust by
        kSetCP,           // amount to set to
        kSetPower,        // amount to set to

        kDestroy,         // no index
        kReturnToHand,    // no index
        kAddStatus,       // status ID from CardStatus enum
        kRemoveStatus,    // status ID from CardStatus enum
        kMuteOrAdjustPower, // power adjustment
        kAbsorbPower,     // no index

        kNumResultTypes
    }

    /// <summary>
    /// The int in targeter is read according to its type, as noted on TargeterType; results are
    /// applied in list order to each chosen target.
    /// </summary>
    public readonly Trigger trigger;
    public readonly KeyValuePair<TargeterType, int> targeter;
    public readonly List<KeyValuePair<TargetCriterion, int>> targetCriteria;
    public readonly List<KeyValuePair<ResultType, int>> results;

    public CardActivity( Trigger _trigger, KeyValuePair<TargeterType, int> _targeter, List<KeyValuePair<TargetCriterion, int>> _targetCriteria, List<KeyValuePair<ResultType, int>> _results )
    {
        trigger = _trigger;
        targeter = _targeter;
        targetCriteria = _targetCriteria;
        results = _results;
    }
}

public class Card : MonoBehaviour
{
    /// <summary>
    /// Visual prefab used while the card is not on the board; StartVisualPreview also uses it for
    /// the floating preview.
    /// </summary>
    public GameObject cardHandPrefab;
    public GameObject cardBoardPrefab;
    /// <summary>
    /// Optional; when set, ReactToScoring spawns one burst per scoring event and hands it this
    /// card.
    /// </summary>
    public GameObject cpBurstPrefab;

    /// <summary>
    /// A position and rotation handed to the TransformChaser; an active transform, when set, takes
    /// precedence over the base one.
    /// </summary>
    public class CardXfm
    {
        public readonly Vector3 pos;
        public readonly Quaternion rot;

        public CardXfm( Vector3 _pos, Quaternion _rot )
        {
            pos = _pos;
            rot = _rot;
        }
    }

    private GameLayout mGameLayout;
    private CardDatabase mCardDatabase;
    /// <summary>
    /// Child visual for the card's current location; ReplaceVisualInstance destroys and recreates
    /// it, and it stays null if the chosen prefab is unassigned.
    /// </summary>
    private CardVisual mMainVisual;
    /// <summary>
    /// Floating copy shown during a hover preview; it is not parented to this card, so it must be
    /// destroyed explicitly.
    /// </summary>
    private CardVisual mPreviewVisual;

    private CardData mData;
    /// <summary>
    /// Resting transform, also the anchor for PreviewXfm and for the lift during manual targeting.
    /// </summary>
    private CardXfm mBaseXfm;
    private CardXfm mActiveXfm;

    private GamePlayer mOwner;

    /// <summary>
    /// -1 means no card ID has been assigned yet; visual rebuilds skip applying card data while it
    /// is -1.
    /// </summary>
    private int mCardID = -1;

    /// <summary>
    /// Live values start from the database entry in SetFromCardID and change through adjustments;
    /// the originals in mData are also passed to the visuals.
    /// </summary>
    private int mCurrentPower;
    private int mCurrentCrowdPoints;
    private string mCurrentDescription;

    private bool mIsOnBoard;
    /// <summary>
    /// mIsInMixArea is positional; mIsInMix is the derived state (in the area and not muted) that
    /// drives audio.
    /// </summary>
    private bool mIsInMixArea;
    private bool mIsInMix;
    private bool mIsUsable;
    private bool mIsTargetable;

    /// <summary>
    /// Card IDs of effect cards attached to this card; each contributes its activity and its
    /// description text.
    /// </summary>
    private List<int> mEffects;
    /// <summary>
    /// May hold duplicates, since AddStatus does not check for an existing entry.
    /// </summary>
    private List<CardStatus> mStatuses;

    public Card()
    {
    }

    /// <summary>
    /// Registry of every awakened Card, kept in step by Awake and OnDestroy; All returns this live
    /// list itself, not a copy.
    /// </summary>
    private static List<Card> sAllCards = new List<Card>();

    public static List<Card> All()
    {
        return sAllCards;
    }

    // Use this for initialization
    private void Awake()
    {
        // Depends on an object tagged GameController that holds both GameLayout and CardDatabase.
        mGameLayout = GameObject.FindGameObjectWithTag( "GameController" ).GetComponent<GameLayout>();
        mCardDatabase = mGameLayout.gameObject.GetComponent<CardDatabase>();

        mEffects = new List<int>();
        mStatuses = new List<CardStatus>();

        sAllCards.Add( this );

        // mIsOnBoard is still false here, so the first visual uses the hand prefab; mCardID is -1,
        // so no card data is applied yet.
        ReplaceVisualInstance();
    }

    private void OnDestroy()
    {
        sAllCards.Remove( this );
        // The preview lives outside this object's hierarchy and would otherwise outlive the card.
        EndVisualPreview();
    }

    /// <summary>
    /// Must run after Awake, which fetches the database. It resets live power, crowd points and
    /// description to the database values but leaves effects and statuses as they are.
    /// </summary>
    public void SetFromCardID( int cardID )
    {
        mCardID = cardID;
        mData = mCardDatabase.GetDataForCardID( cardID );
        mCurrentCrowdPoints = mData.crowdPoints;
        mCurrentPower = mData.power;
        mCurrentDescription = mData.description;
        if ( mMainVisual )
        {
            mMainVisual.UpdateAllToDefault( mData );
        }
    }

    /// <summary>
    /// Returns the card to its database state. Effects and statuses are cleared first, so the
    /// description taken from the database carries no effect text.
    /// </summary>
    public void ResetToInitialState()
    {
        mEffects.Clear();
        mStatuses.Clear();
        SetFromCardID( mCardID );
        if ( mMainVisual )
        {
            mMainVisual.UpdateAllToDefault( mData );
        }
    }

    public void SetOwner( GamePlayer owner )
    {
        mOwner = owner;
        if ( mMainVisual )
        {
            // The visual is told whether the owner is the local player, identified by the
            // ThisPlayer tag.
            mMainVisual.UpdateOwnerIsThis( mOwner.CompareTag( "ThisPlayer" ) );
        }
    }

    public GamePlayer Owner()
    {
        return mOwner;
    }

    public Vector3 ScoreFXSpawnPosition()
    {
        // Assumes a main visual exists.
        return mMainVisual.cpText.transform.position;
    }

    public void SetBaseXfm( CardXfm xfm )
    {
        mBaseXfm = xfm;
        UpdateXfmTarget();
    }

    public void SetActiveXfm( CardXfm xfm )
    {
        mActiveXfm = xfm;
        UpdateXfmTarget();
    }

    /// <summary>
    /// Places the preview halfway between the base position and the main camera. It then shifts the
    /// preview 1 unit in z toward zero when the base lies off the z centre line (beyond ±0.1), and
    /// otherwise 0.75 units in x toward zero. Example: base (0, 0, 4) with the camera at (0, 10,
    /// -10) lerps to (0, 5, -3); base z 4 &gt; 0.1, so z becomes -4.
    /// </summary>
    public CardXfm PreviewXfm()
    {
        Vector3 pos;
        pos = Vector3.Lerp( mBaseXfm.pos, Camera.main.transform.position, 0.5f );

        if ( mBaseXfm.pos.z > 0.1f )
        {
            pos.z -= 1.0f;
        }
        else if ( mBaseXfm.pos.z < -0.1f )
        {
            pos.z += 1.0f;
        }
        else if ( mBaseXfm.pos.x < 0.0f )
        {
            pos.x += 0.75f;
        }
        else
        {
            pos.x -= 0.75f;
        }
        return new CardXfm( pos, Quaternion.identity );
    }

    public void ReactToScoring()
    {
        if ( mMainVisual )
        {
            mMainVisual.ReactToScoring();
        }

        // create visual CP burst
        if (cpBurstPrefab)
        {
            GameObject burst = Instantiate( cpBurstPrefab ) as GameObject;
            CPBurst burstComponent = burst.GetComponent<CPBurst>();
            burstComponent.Init( this );
        }
    }

    public int CurrentCrowdPoints()
    {
        return mCurrentCrowdPoints;
    }

    public void AdjustCrowdPoints( int adjustment )
    {
        // Crowd points are not clamped here and can go below zero.
        mCurrentCrowdPoints += adjustment;
        if ( mMainVisual )
        {
            // The visual receives the current value, the database base value and the delta of this
            // change.
            mMainVisual.UpdateCP( mCurrentCrowdPoints, mData.crowdPoints, adjustment );
        }
    }

    public int CurrentPower()
    {
        return mCurrentPower;
    }

    public void AdjustPower( int adjustment )
    {
        // do not allow the card to go below 0 power
        adjustment = Mathf.Max( adjustment, -mCurrentPower );

        // Example of the clamp: with power 3, an adjustment of -5 becomes -3 and power lands at 0.
        // A clamped result of zero, such as any negative adjustment at power 0, returns without
        // touching the visual.
        if ( adjustment == 0 ) return;

        mCurrentPower += adjustment;
        if ( mMainVisual )
        {
            mMainVisual.UpdatePower( mCurrentPower, mData.power, adjustment );
        }
    }

    public int CardID()
    {
        return mCardID;
    }

    public CardData Data()
    {
        return mData;
    }

    /// <summary>
    /// The active transform wins over the base one; with neither set, the chaser keeps its previous
    /// target. Requires a TransformChaser on this object.
    /// </summary>
    private void UpdateXfmTarget()
    {
        if ( mActiveXfm != null )
        {
            GetComponent<TransformChaser>().SetTarget( mActiveXfm.pos, mActiveXfm.rot );
        }
        else if ( mBaseXfm != null )
        {
            GetComponent<TransformChaser>().SetTarget( mBaseXfm.pos, mBaseXfm.rot );
        }
    }

    public static void SetAllCollidersEnabled( bool enabled )
    {
        sAllCards.ForEach( (Card card) =>
        {
            card.SetColliderEnabled( enabled );
        } );
    }

    public void SetColliderEnabled( bool enabled )
    {
        if ( mMainVisual )
        {
            mMainVisual.collider.enabled = enabled;
        }
    }

    /// <summary>
    /// Swaps the main visual to the board or hand prefab according to mIsOnBoard, then replays
    /// every cached value onto the new visual so no state is lost across the swap.
    /// </summary>
    private void ReplaceVisualInstance()
    {
        // destroy the old game object
        if ( mMainVisual )
        {
            // Unity defers Destroy to the end of the frame, so the old object can exist briefly
            // alongside the new one.
            Destroy(mMainVisual.gameObject);
            mMainVisual = null;
        }

        // create a new game object
        GameObject prefab = mIsOnBoard ? cardBoardPrefab : cardHandPrefab;

        // With no prefab assigned, mMainVisual stays null.
        if (prefab != null)
        {
            GameObject visualObject = Instantiate( prefab ) as GameObject;
            visualObject.transform.parent = gameObject.transform;
            visualObject.transform.localPosition = Vector3.zero;
            visualObject.transform.localRotation = Quaternion.identity;
            mMainVisual = visualObject.GetComponent<CardVisual>();

            // Falls back to a bare CardVisual so later calls still have a target.
            if ( !mMainVisual )
            {
                Debug.LogWarning( "Prefab didn't have a CardVisual component!" );
                mMainVisual = visualObject.AddComponent<CardVisual>();
            }

            if ( mOwner )
            {
                mMainVisual.UpdateOwnerIsThis( mOwner.CompareTag( "ThisPlayer" ) );
            }
            // Deltas of 0 are passed because the values are being replayed, not changed.
            if ( mCardID != -1 )
            {
                mMainVisual.UpdateAllToDefault( mData );
                mMainVisual.UpdateCP( mCurrentCrowdPoints, mData.crowdPoints, 0 );
                mMainVisual.UpdatePower( mCurrentPower, mData.power, 0 );
                mMainVisual.UpdateDescription( mCurrentDescription );
                mMainVisual.UpdateStatuses( mStatuses );
                mMainVisual.UpdateIsInMix( mIsInMix );
                mMainVisual.UpdateIsUsable( mIsUsable );
                mMainVisual.UpdateIsTargetable( mIsTargetable );
            }
        }
    }

    /// <summary>
    /// Spawns a free-standing copy at PreviewXfm with its collider off, mirrors current state onto
    /// it and plays the highlight sound. A second call without EndVisualPreview logs a warning and
    /// replaces the first preview.
    /// </summary>
    public void StartVisualPreview()
    {
        if ( mPreviewVisual != null )
        {
            Debug.LogWarning( "Double preview of card \"" + mData.name + "\"!" );
            Destroy( mPreviewVisual.gameObject );
            mPreviewVisual = null;
        }

        // create a new game object
        GameObject previewObject = Instantiate( cardHandPrefab ) as GameObject;
        mPreviewVisual = previewObject.GetComponent<CardVisual>();

        if ( !mPreviewVisual )
        {
            Debug.LogWarning( "Prefab didn't have a CardVisual component!" );
            mPreviewVisual = previewObject.AddComponent<CardVisual>();
        }

        CardXfm xfm = PreviewXfm();
        previewObject.transform.position = xfm.pos;
        previewObject.transform.rotation = xfm.rot;
        previewObject.collider.enabled = false;

        // update data
        if ( mCardID != -1 )
        {
            mPreviewVisual.UpdateAllToDefault( mData );
            mPreviewVisual.UpdateCP( mCurrentCrowdPoints, mData.crowdPoints, 0 );
            mPreviewVisual.UpdatePower( mCurrentPower, mData.power, 0 );
            mPreviewVisual.UpdateDescription( mCurrentDescription );
            mPreviewVisual.UpdateStatuses( mStatuses );
            mPreviewVisual.UpdateIsInMix( mIsInMix );
            mPreviewVisual.UpdateIsUsable( mIsUsable );
            // The preview is shown as not targetable whatever mIsTargetable holds.
            mPreviewVisual.UpdateIsTargetable( false );
        }

        GameAudio.Instance.PlayEvent( "card_highlight" );
    }

    public void EndVisualPreview()
    {
        if ( mPreviewVisual != null )
        {
            Destroy( mPreviewVisual.gameObject );
            mPreviewVisual = null;
        }
    }

    /// <summary>
    /// Coroutine for a card leaving play; runActivities false skips the kDie trigger, which the
    /// kDestroy result uses. Outcomes are checked in order. If a kDie activity put the card back in
    /// its owner's hand, it stops there. A hero is reset, taken off the board and stored with its
    /// owner. Any other card plays its visual death, goes to the discard pile by ID and has its
    /// GameObject destroyed at once.
    /// </summary>
    public IEnumerator Die(bool runActivities = true)
    {
        if (runActivities)
        {
            yield return StartCoroutine( FireActivityTrigger( CardActivity.Trigger.kDie ) );
        }

        // check if this card was rescued by a different card
        if (Owner().HasCardInHand(this))
        {
            // This check must follow the kDie activities, since they are what can return the card
            // to hand.
            yield break;
        }

        // check if the card was a hero or not
        if (mData.isHero)
        {
            ResetToInitialState();
            SetIsOnBoard( false );
            mOwner.StoreHeroCard( this );
            yield break;
        }

        // play the "song expired" audio cue
        GameAudio.Instance.PlayEvent("cardExpired");

        // destroy the visual object
        if ( mMainVisual )
        {
            yield return StartCoroutine( mMainVisual.Die() );
        }

        // add it to the owner's discard pile and delete the game object
        mOwner.AddCardIDToDiscard( mCardID );
        // The ID is recorded first because DestroyImmediate removes this component along with the
        // object.
        DestroyImmediate( gameObject );
    }

    public void SetIsOnBoard( bool isOnBoard )
    {
        // Only a real change rebuilds the visual, since switching prefabs destroys and recreates
        // the child.
        if ( mIsOnBoard != isOnBoard )
        {
            mIsOnBoard = isOnBoard;
            ReplaceVisualInstance();
        }
    }

    public bool IsOnBoard()
    {
        return mIsOnBoard;
    }

    public void SetIsInMixArea( bool isInMixArea )
    {
        if ( mIsInMixArea != isInMixArea )
        {
            mIsInMixArea = isInMixArea;
            // Mix membership also depends on the muted status, so the effective state is
            // recomputed rather than set directly.
            UpdateIsInMix();
        }
    }

    public void SetIsUsable( bool isUsable )
    {
        if ( mIsUsable != isUsable )
        {
            // Both the main and the preview visual are updated, so an open preview reflects the
            // change.
            mIsUsable = isUsable;
            if ( mMainVisual )
            {
                mMainVisual.UpdateIsUsable( isUsable );
            }
            if ( mPreviewVisual )
            {
                mPreviewVisual.UpdateIsUsable( isUsable );
            }
        }
    }

    public bool IsUsable()
    {
        return mIsUsable;
    }

    public void SetIsTargetable( bool isTargetable )
    {
        if ( mIsTargetable != isTargetable )
        {
            mIsTargetable = isTargetable;
            if ( mMainVisual )
            {
                mMainVisual.UpdateIsTargetable( isTargetable );
            }
        }
    }

    public bool IsTargetable()
    {
        return mIsTargetable;
    }

    public void SetDiePreviewShowing( bool showing )
    {
        if ( mMainVisual )
        {
            mMainVisual.UpdateIsShowingDiePreview( showing );
        }
    }

    public void AddEffect( int cardID )
    {
        // Attaching the same card ID twice stores it twice, so its activity runs twice and its
        // text appears twice. Assumes a main visual exists.
        mEffects.Add( cardID );
        mMainVisual.UpdateHasActivity( true );
        UpdateDescription();
    }

    private void UpdateDescription()
    {
        // Rebuilds from the base text on each call, so effect text is not appended again. Example:
        // base "Gain 2 CP." with one effect whose text is "Draw 1." gives "Gain 2 CP. +EFFECT:
        // Draw 1."
        mCurrentDescription = mData.description;

        foreach ( int effectIndex in mEffects )
        {
            mCurrentDescription += " +EFFECT: ";
            mCurrentDescription += mCardDatabase.GetDataForCardID( effectIndex ).description;
        }

        if ( mMainVisual )
        {
            mMainVisual.UpdateDescription( mCurrentDescription );
        }
    }

    private void UpdateIsInMix()
    {
        // A card is in the mix only while it is in the mix area and not muted. Audio is added or
        // removed by card ID only on a transition, so a call that changes nothing sends nothing.
        bool isInMix = mIsInMixArea && !HasStatus( CardStatus.kMuted );
        if ( isInMix != mIsInMix )
        {
            mIsInMix = isInMix;
            if ( mMainVisual )
            {
                mMainVisual.UpdateIsInMix( mIsInMix );
            }

            if ( mIsInMix )
            {
                GameAudio.Instance.AddToMainMix( CardID() );
            }
            else
            {
                GameAudio.Instance.RemoveFromMainMix( CardID() );
            }
        }
    }

    public void AddStatus( CardStatus status )
    {
        // Duplicates are allowed; only kMuted affects mix membership.
        mStatuses.Add( status );
        if ( mMainVisual )
        {
            mMainVisual.UpdateStatuses( mStatuses );
        }

        if ( status == CardStatus.kMuted )
        {
            UpdateIsInMix();
        }
    }

    public void RemoveStatus( CardStatus status )
    {
        // List.Remove drops only the first matching entry, so a status added twice needs two
        // removals before HasStatus returns false.
        mStatuses.Remove( status );
        if ( mMainVisual )
        {
            mMainVisual.UpdateStatuses( mStatuses );
        }

        if ( status == CardStatus.kMuted )
        {
            UpdateIsInMix();
        }
    }

    private void RemoveAllStatuses()
    {
        mStatuses.Clear();
        if ( mMainVisual )
        {
            mMainVisual.UpdateStatuses( mStatuses );
        }
    }

    public bool HasStatus( CardStatus status )
    {
        return mStatuses.Contains( status );
    }

    /// <summary>
    /// Runs the matching base activity first, then each attached effect's matching activity in the
    /// order the effects were added. Each run is awaited to completion before the next starts, and
    /// the visual reacts around it. target is used only as the kAuto target.
    /// </summary>
    public IEnumerator FireActivityTrigger(CardActivity.Trigger trigger, Card target = null)
    {
        // create a context to house any needed contextual info for any of this
        // card's activities. target is an implicit parameter, while currentSlot
        // is a lookup we do once for the duration of any activities we fire
        CardActivityContext context =
            new CardActivityContext( this, target, mGameLayout.SlotContainingCard( this ) );

        // fire off the base card's activity if there is one
        if ( mData.activity.HasValue )
        {
            if ( mData.activity.Value.trigger == trigger )
            {
                mMainVisual.ReactToAbilityTrigger();
                yield return StartCoroutine( RunActivity( mData.activity.Value, context ) );
                mMainVisual.ReactToAbilityDone();
            }
        }

        // make a copy of the effects so that new effects don't get added to it while
        // we're iterating
        int[] effects = new int[mEffects.Count];
        mEffects.CopyTo( effects );

        // fire off any effect activities that match the trigger
        foreach ( int effectCardID in effects )
        {
            // Only the effect card's activity is used here; its other data matters only for the
            // warning below.
            System.Nullable<CardActivity> activity = mCardDatabase.GetDataForCardID( effectCardID ).activity;

            if( !activity.HasValue )
            {
            	Debug.LogWarning( "Effect card \"" + mCardDatabase.GetDataForCardID( effectCardID ).name + "\" has no associated activity!" );
                continue;
            }
            else if ( activity.Value.trigger == trigger )
            {
                mMainVisual.ReactToAbilityTrigger();
                yield return StartCoroutine( RunActivity( activity.Value, context ) );
                mMainVisual.ReactToAbilityDone();
            }
        }
    }

    /// <summary>
    /// Works in two phases: build a target list by targeter type, then apply every result to every
    /// target, waiting on any coroutine result before moving on. Targets are either GamePlayers
    /// (kPlayer) or Cards, and the type of the first entry decides which result table applies.
    /// </summary>
    private IEnumerator RunActivity( CardActivity activity, CardActivityContext context )
    {
        // determine the targets
        ArrayList targets = new ArrayList();
        switch ( activity.targeter.Key )
        {
        case CardActivity.TargeterType.kPlayer:
            // Any nonzero index targets the owner; zero targets the opponent.
            if ( Convert.ToBoolean( activity.targeter.Value ) )
            {
                targets.Add( context.self.Owner() );
            }
            else
            {
                targets.Add( context.self.Owner().Opponent() );
            }
            break;
        case CardActivity.TargeterType.kAuto:
            targets.Add( context.target );
            break;
        case CardActivity.TargeterType.kManual:
            // move ourselves temporarily to make room for the targeting UI
            Vector3 middleXfm = mBaseXfm.pos;
            middleXfm.y += 1.0f;
            SetActiveXfm( new CardXfm( middleXfm, mBaseXfm.rot ) );
            // The card shows its hand visual during selection; the board visual is restored
            // afterwards.
            SetIsOnBoard( false );

            // set up the game to make the player select N other targets
            for ( int targetIndex = 0; targetIndex < activity.targeter.Value; ++targetIndex )
            {
                // One target-mode round runs per requested target, and a round that fails to start
                // adds no target, so fewer targets than requested can result. A started round
                // polls once per frame until the owner has picked a card.
                bool started = mOwner.StartTargetMode( activity );
                if(started)
                {
                    while (!mOwner.HasTargetedCard())
                    {
                        yield return null;
                    }
                    targets.Add( mOwner.FinishTargetMode() );
                }
            }
            SetIsOnBoard( true );
            // Clearing the active transform sends the card back to its base transform through
            // UpdateXfmTarget.
            SetActiveXfm( null );

            break;
        case CardActivity.TargeterType.kRandom:
            // build up the list of cards we could pick, given the criteria
            List<Card> matchingCards = mGameLayout.CardsMatchingCriteria( activity.targetCriteria, context.self.Owner() );

            // randomly select N cards
            int numToSelect = activity.targeter.Value;
            // Samples without replacement: asking for 3 targets from 2 matches takes both and
            // stops.
            for ( int targetIndex = 0; targetIndex < numToSelect; ++targetIndex )
            {
                if ( matchingCards.Count == 0 ) break;
                Card match = matchingCards[UnityEngine.Random.Range( 0, matchingCards.Count )];
                matchingCards.Remove( match );
                targets.Add( match );
            }

            break;
        case CardActivity.TargeterType.kAll:
            // build up the list of cards we could pick, given the criteria
            List<Card> allMatchingCards = mGameLayout.CardsMatchingCriteria( activity.targetCriteria, context.self.Owner() );
            allMatchingCards.ForEach( (card) =>
            {
                targets.Add( card );
            } );
            break;
        case CardActivity.TargeterType.kSelf:
            targets.Add( context.self );
            break;
        case CardActivity.TargeterType.kAdjacent:
            targets.AddRange( mGameLayout.CardsAdjacentToSlot( context.currentSlot ) );
            break;
        case CardActivity.TargeterType.kInFront:
            Card target = mGameLayout.CardInFrontOfSlot( context.currentSlot );
            if ( target )
            {
                targets.Add( target );
            }
            break;
        }

        // determine whether the target is the player or a card
        bool targetIsPlayer = ( targets.Count > 0 ) && ( targets[0] is GamePlayer );

        // execute the results
        foreach ( object o in targets )
        {
            if ( targetIsPlayer )
            {
                GamePlayer target = o as GamePlayer;

                foreach ( KeyValuePair<CardActivity.ResultType, int> result in activity.results )
                {
                    switch ( result.Key )
                    {
                    case CardActivity.ResultType.kDraw:
                        int numDrawCards = result.Value;
                        if ( numDrawCards < 0 )
                        {
                            // A negative count discards instead: -2 runs with i = 0 and -1,
                            // discarding twice at random.
                            for ( int i = 0; i > numDrawCards; --i )
                            {
                                yield return StartCoroutine( target.DiscardRandom() );
                            }
                        }
                        else if ( numDrawCards > 0 )
                        {
                            for ( int i = 0; i < numDrawCards; ++i )
                            {
                                yield return StartCoroutine( target.DrawCard( false ) );
                            }
                        }
                        break;
                    case CardActivity.ResultType.kDrawRandomSamples:
                        int numDrawSamples = result.Value;
                        if ( numDrawSamples < 0 )
                        {
                            for ( int i = 0; i > numDrawSamples; --i )
                            {
                                yield return StartCoroutine( target.DiscardRandomSample() );
                            }
                        }
                        else if ( numDrawSamples > 0 )
                        {
                            for ( int i = 0; i < numDrawSamples; ++i )
                            {
                                yield return StartCoroutine( target.DrawRandomSample() );
                            }
                        }
                        break;
                    case CardActivity.ResultType.kDrawToMatch:
                        // Both hand sizes are read once before drawing: 3 cards against 5 draws 2;
                        // an equal or larger hand draws none.
                        int startingHandSize = target.CardsInHand().Count;
                        int opponentHandSize = target.Opponent().CardsInHand().Count;
                        for ( int i = startingHandSize; i < opponentHandSize; ++i )
                        {
                            yield return StartCoroutine( target.DrawCard( false ) );
                        }
                        break;
                    case CardActivity.ResultType.kQueueCardID:
                        yield return StartCoroutine( target.CreateAndQueueCardID( result.Value ) );
                        break;
                    case CardActivity.ResultType.kAdjustCP:
                        target.AdjustCrowdPoints( result.Value );
                        break;
                    case CardActivity.ResultType.kSetCP:
                        // The set is applied as a delta: CP 4 set to 10 adjusts by +6.
                        target.AdjustCrowdPoints( result.Value - target.CrowdPoints );
                        break;
                    default:
                        Debug.LogError( "Invalid CardActivity.ResultType for a player target!" );
                        break;
                    }
                }
            }
            else
            {
                Card target = o as Card;
                target.mMainVisual.ReactToBeingAffected();
                foreach ( KeyValuePair<CardActivity.ResultType, int> result in activity.results )
                {
                    switch ( result.Key )
                    {
                    case CardActivity.ResultType.kAdjustCP:
                        target.AdjustCrowdPoints( result.Value );
                        break;
                    case CardActivity.ResultType.kAdjustPower:
                        target.AdjustPower( result.Value );
                        break;
                    case CardActivity.ResultType.kSetCP:
                        // The set is applied as a delta against the card's current crowd points.
                        target.AdjustCrowdPoints( result.Value - target.CurrentCrowdPoints() );
                        break;
                    case CardActivity.ResultType.kSetPower:
                        // Goes through AdjustPower, so its clamp applies and a negative set value
                        // lands at 0.
                        target.AdjustPower( result.Value - target.CurrentPower() );
                        break;
                    case CardActivity.ResultType.kDestroy:
                        // The card is removed from the layout first and killed with runActivities
                        // false, so its kDie activities do not run.
                        mGameLayout.RemoveCard( target );
                        yield return target.StartCoroutine( target.Die( false ) );
                        break;
                    case CardActivity.ResultType.kReturnToHand:
                        // A card already in hand is left untouched.
                        if ( !target.Owner().HasCardInHand( target ) )
                        {
                            // Scoring-area membership is read before RemoveCard, which takes the
                            // card off the layout.
                            bool wasInTheMix = mGameLayout.CardIsInScoringArea( target );
                            mGameLayout.RemoveCard( target );
                            if ( wasInTheMix )
                            {
                                // kExitMix runs before the reset, while the card still has its
                                // effects attached.
                                yield return target.StartCoroutine( target.FireActivityTrigger( CardActivity.Trigger.kExitMix ) );
                            }
                            target.ResetToInitialState();
                            target.Owner().AddCardToHand( target );
                        }
                        break;
                    case CardActivity.ResultType.kAddStatus:
                        CardStatus status = (CardStatus)result.Value;
                        target.AddStatus( status );
                        break;
                    case CardActivity.ResultType.kRemoveStatus:
                        CardStatus removedStatus = (CardStatus)result.Value;
                        target.RemoveStatus( removedStatus );
                        break;
                    case CardActivity.ResultType.kMuteOrAdjustPower:
                        // The first application mutes, which also takes the card out of the mix;
                        // on an already muted card the result adjusts power instead.
                        if ( !target.HasStatus( CardStatus.kMuted ) )
                        {
                            target.AddStatus( CardStatus.kMuted );
                        }
                        else
                        {
                            target.AdjustPower( result.Value );
                        }
                        break;
                    case CardActivity.ResultType.kAbsorbPower:
                        // Moves all of the target's power to the running card: target 4 and self 2
                        // end as target 0 and self 6.
                        int power = target.CurrentPower();
                        target.AdjustPower( -power );
                        context.self.AdjustPower( power );
                        break;
                    default:
                        Debug.LogError( "Invalid CardActivity.ResultType for a card target!" );
                        break;
                    }
                }
            }
        }

        // Pauses so the affected visuals stay visible before they are cleared.
        yield return new WaitForSeconds(0.5f);

        // stop targeted visuals
        if ( !targetIsPlayer )
        {
            foreach ( object o in targets )
            {
                Card target = o as Card;
                target.mMainVisual.ReactToDoneBeingAffected();
            }
        }
    }
}
