/*
 * Drives one card's on-screen look: text meshes, body material, art texture and Animator
 * parameters whose hashes come from a HashIDs component on the object tagged GameController.
 * UpdateAllToDefault resets everything from the card's base data, and the Update and ReactTo
 * methods then change single parts during play. Art is loaded by a coroutine, and the per-card
 * material that load creates is destroyed with the object. Die is a coroutine that callers can
 * yield on to wait until the death animation reaches its dead state.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/**
 * Handles all functionality of card visuals.
 */
public class CardVisual : MonoBehaviour
{
    public GameObject art;

    public TextMesh titleText;
    public TextMesh cpText;
    public TextMesh powerText;
    public GameObject abilityIndicator;
    public TextMesh costText;
    public TextMesh typeText;
    public TextMesh descriptionText;
    public GameObject cardBody;

    public Material riffCardMat;
    public Material drumCardMat;
    public Material bassCardMat;
    public Material actionCardMat;
    public Material effectCardMat;

    /// <summary>
    /// The stat text uses the plain material when a stat equals its base, Better above the base and
    /// Worse below it.
    /// </summary>
    public Material statTextMat;
    public Material statTextBetterMat;
    public Material statTextWorseMat;

    /// <summary>
    /// Shown while at least one effect is affecting this card.
    /// </summary>
    public GameObject affectedHighlight;

    private HashIDs mHashIDs;
    private Animator mAnimator;
    /// <summary>
    /// Set once art has been assigned, marking an instanced art material that OnDestroy must free.
    /// </summary>
    private bool mDestroyMaterial;
    /// <summary>
    /// Counts overlapping affect calls: two starts followed by one done keep the highlight on.
    /// </summary>
    private int mBeingAffectedCount;

    private void Awake()
    {
        // Needs an object tagged GameController with a HashIDs component to exist when this card
        // wakes.
        mHashIDs = GameObject.FindGameObjectWithTag("GameController").GetComponent<HashIDs>();
        mAnimator = GetComponent<Animator>();
    }

    private void OnDestroy()
    {
        if (mDestroyMaterial)
        {
            // Reading renderer.material in AsyncLoadArt gives this card its own material copy,
            // which Unity does not free with the object, so it is destroyed here.
            DestroyImmediate(art.renderer.material);
        }
    }

    public void UpdateOwnerIsThis(bool ownerIsThis)
    {
        mAnimator.SetBool(mHashIDs.cardBoolOwnerIsThis, ownerIsThis);
    }

    public void UpdateAllToDefault(CardData data)
    {
        if (titleText)
        {
            titleText.text = data.name.ToUpper();
        }

        if (costText)
        {
            costText.text = System.Convert.ToString(data.cost);
        }

        if (typeText)
        {
            string typeString = string.Empty;

            if (data.genre != CardData.Genre.kNone)
            {
                // The genre prefix and its trailing space are left out when the genre is kNone.
                typeString += CardData.GenreToString(data.genre).ToUpper() + " ";
            }

            typeText.text = typeString + CardData.TypeToString(data.type).ToUpper();
        }

        // stats do not display when the card is an effect or an action
        bool showsStats = (data.type == CardData.Type.kRhythmDrum ||
                           data.type == CardData.Type.kRhythmBass ||
                           data.type == CardData.Type.kRiff);

        mAnimator.SetBool(mHashIDs.cardBoolShowsStats, showsStats);

        // Current equals base and change is 0, so the stats show the plain material and no
        // increase or decrease trigger fires.
        UpdateCP(data.crowdPoints, data.crowdPoints, 0);
        UpdatePower(data.power, data.power, 0);

        // activity is specified if activity exists and doesn't only occur when played
        UpdateHasActivity(data.activity.HasValue &&
            !(data.activity.Value.trigger == CardActivity.Trigger.kPlay));

        UpdateDescription(data.description);

        // default statuses
        UpdateStatuses(new List<CardStatus>());
        UpdateIsUsable(false);
        UpdateIsTargetable(false);
        UpdateIsInMix(false);

        // pick the material based on the card type
        if (cardBody)
        {
            // Cleared first so that a type matching no case below leaves it null and reaches the
            // error.
            cardBody.renderer.material = null;

            switch (data.type)
            {
                case CardData.Type.kRiff:
                    cardBody.renderer.material = riffCardMat;
                    break;
                case CardData.Type.kRhythmDrum:
                    cardBody.renderer.material = drumCardMat;
                    break;
                case CardData.Type.kRhythmBass:
                    cardBody.renderer.material = bassCardMat;
                    break;
                case CardData.Type.kAction:
                    cardBody.renderer.material = actionCardMat;
                    break;
                case CardData.Type.kEffect:
                    cardBody.renderer.material = effectCardMat;
                    break;
            }

            if (cardBody.renderer.material == null)
            {
                Debug.LogError("Couldn't pick a card body material!");
            }
        }

        // art updates. load it asynchronously from resources and set the
        // material texture without freezing
        if (art && data.image != string.Empty)
        {
            // With an empty image name no load starts and the current texture stays.
            StartCoroutine(AsyncLoadArt(data.image));
        }
    }

    private IEnumerator AsyncLoadArt(string resource)
    {
        ResourceRequest req = Resources.LoadAsync<Texture2D>(resource);

        // Resumes once the asynchronous load has finished.
        yield return req;

        art.renderer.material.mainTexture = req.asset as Texture2D;
        // Reading .material above created the instance that OnDestroy frees.
        mDestroyMaterial = true;

        // A missing resource gives a null asset, leaving no texture and logging a warning.
        if (art.renderer.material.mainTexture == null)
        {
            Debug.LogWarning(string.Format("Card art \"{0}\" not found!", resource));
        }
    }

    public void UpdateCP(int cp, int baseCp, int change)
    {
        if (cpText)
        {
            cpText.text = System.Convert.ToString(cp);

            // change materials based on whether or not we're improved/decreased
            if (cp == baseCp)
            {
                cpText.renderer.material = statTextMat;
            }
            else if (cp < baseCp)
            {
                cpText.renderer.material = statTextWorseMat;
            }
            else if (cp > baseCp)
            {
                cpText.renderer.material = statTextBetterMat;
            }
        }

        // change only picks the animation: positive fires increase, negative fires decrease, zero
        // fires none. Example: UpdateCP(2, 4, -2) shows 2 in the Worse material and fires the
        // decrease trigger.
        if (change > 0)
        {
            mAnimator.SetTrigger(mHashIDs.cardTriggerCPIncrease);
        }
        else if (change < 0)
        {
            mAnimator.SetTrigger(mHashIDs.cardTriggerCPDecrease);
        }
    }

    public void UpdatePower(int power, int basePower, int change)
    {
        if (powerText)
        {
            powerText.text = System.Convert.ToString(power);

            // change materials based on whether or not we're improved/decreased
            if (power == basePower)
            {
                powerText.renderer.material = statTextMat;
            }
            else if (power < basePower)
            {
                powerText.renderer.material = statTextWorseMat;
            }
            else if (power > basePower)
            {
                powerText.renderer.material = statTextBetterMat;
            }
        }

        if (change > 0)
        {
            mAnimator.SetTrigger(mHashIDs.cardTriggerPowerIncrease);
        }
        else if (change < 0)
        {
            mAnimator.SetTrigger(mHashIDs.cardTriggerPowerDecrease);
        }

        // Recomputed on every call, so the about-to-die flag clears again once power rises above
        // 0.
        mAnimator.SetBool(mHashIDs.cardBoolIsAboutToDie, power <= 0);
    }

    public void UpdateHasActivity(bool hasActivity)
    {
        if (abilityIndicator)
        {
            abilityIndicator.SetActive(hasActivity);
        }
    }

    public void UpdateDescription(string description)
    {
        if (descriptionText)
        {
            descriptionText.GetComponent<TextWrapper>().TrimWrapAndSetText(description);
        }
    }

    public void UpdateStatuses(List<CardStatus> statuses)
    {
        for (int i = 0; i < 3; ++i)
        {
            // Sets one animator bool for each CardStatus value 0 through 2, true when that status
            // is in the list; an empty list clears all three.
            mAnimator.SetBool(mHashIDs.BoolHashForCardStatus((CardStatus)i),
                statuses.Contains((CardStatus)i));
        }
    }

    public void UpdateIsUsable(bool isUsable)
    {
        mAnimator.SetBool(mHashIDs.cardBoolIsUsable, isUsable);
    }

    public void UpdateIsTargetable(bool isTargetable)
    {
        mAnimator.SetBool(mHashIDs.cardBoolIsTargetable, isTargetable);
    }

    public void UpdateIsInMix(bool isInMix)
    {
        mAnimator.SetBool(mHashIDs.cardBoolIsInMix, isInMix);
    }

    public void UpdateIsShowingDiePreview(bool isShowingDiePreview)
    {
        mAnimator.SetBool(mHashIDs.cardBoolIsShowingDiePreview, isShowingDiePreview);
    }

    public IEnumerator Die()
    {
        mAnimator.SetTrigger(mHashIDs.cardTriggerDie);

        // Waits until animator layer 0 enters the dead state, so a caller that yields on Die
        // resumes only after the animation.
        yield return StartCoroutine(
            AnimationWait.WaitUntilState(mAnimator, 0, mHashIDs.cardStateDead));
    }

    public void ReactToScoring()
    {
        mAnimator.SetTrigger(mHashIDs.cardTriggerScore);
    }

    public void ReactToAbilityTrigger()
    {
        // Stays set until ReactToAbilityDone clears it.
        mAnimator.SetBool(mHashIDs.cardBoolIsRunningAbility, true);
    }

    public void ReactToAbilityDone()
    {
        mAnimator.SetBool(mHashIDs.cardBoolIsRunningAbility, false);
    }

    public void ReactToBeingAffected()
    {
        mBeingAffectedCount++;

        if (affectedHighlight)
        {
            // The highlight follows the counter rather than the latest call, so it hides only
            // after every affect has been matched by a done.
            affectedHighlight.SetActive(mBeingAffectedCount > 0);
        }
    }

    public void ReactToDoneBeingAffected()
    {
        mBeingAffectedCount--;

        if (affectedHighlight)
        {
            affectedHighlight.SetActive(mBeingAffectedCount > 0);
        }
    }
}
