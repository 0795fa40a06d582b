/*
 * Computes Animator parameter and state hashes once in Awake, so card and slot animators can be
 * driven by int IDs instead of strings. BoolHashForCardStatus maps the three card statuses that
 * have an animator bool onto their hashes. All fields stay 0 until Awake has run, so callers must
 * not read them earlier.
 */
using UnityEngine;

public class HashIDs : MonoBehaviour
{
	public int cardStateDead;
	public int cardTriggerDie;
	public int cardTriggerCPIncrease;
	public int cardTriggerCPDecrease;
	public int cardTriggerPowerIncrease;
	public int cardTriggerPowerDecrease;
	public int cardTriggerScore;
	public int cardBoolIsInMix;
	public int cardBoolIsUsable;
	public int cardBoolIsTargetable;

	public int cardBoolIsMuted;
	public int cardBoolIsPrepping;
	public int cardBoolIsExclusive;
	public int cardBoolOwnerIsThis;

	public int cardBoolShowsStats;
	public int cardBoolIsAboutToDie;
	public int cardBoolIsRunningAbility;
	public int cardBoolIsShowingDiePreview;

	public int slotBoolIsOpen;

	void Awake()
	{
		// This hash uses the layer-qualified state path, unlike the other fields, which hash
		// parameter names.
		cardStateDead = Animator.StringToHash("Base Layer.Dead");
		cardTriggerDie = Animator.StringToHash("Die");
		cardTriggerCPIncrease = Animator.StringToHash("CPIncrease");
		cardTriggerCPDecrease = Animator.StringToHash("CPDecrease");
		cardTriggerPowerIncrease = Animator.StringToHash("PowerIncrease");
		cardTriggerPowerDecrease = Animator.StringToHash("PowerDecrease");
		cardTriggerScore = Animator.StringToHash("Score");
		cardBoolIsInMix = Animator.StringToHash("IsInMix");
		cardBoolIsUsable = Animator.StringToHash("IsUsable");
		cardBoolIsTargetable = Animator.StringToHash("IsTargetable");

		cardBoolIsMuted = Animator.StringToHash("IsMuted");
		cardBoolIsPrepping = Animator.StringToHash("IsPrepping");
		cardBoolIsExclusive = Animator.StringToHash("IsExclusive");
		cardBoolOwnerIsThis = Animator.StringToHash("OwnerIsThis");

		cardBoolShowsStats = Animator.StringToHash("ShowsStats");
		cardBoolIsAboutToDie = Animator.StringToHash("IsAboutToDie");
		cardBoolIsRunningAbility = Animator.StringToHash("IsRunningAbility");
		cardBoolIsShowingDiePreview = Animator.StringToHash("IsShowingDiePreview");

		slotBoolIsOpen = Animator.StringToHash("IsOpen");
	}

	/// <summary>
	/// Only kMuted, kPrepping and kExclusive have a case.
	/// </summary>
	public int BoolHashForCardStatus(CardStatus status)
	{
		switch(status)
		{
		case CardStatus.kMuted:
			return(cardBoolIsMuted);
		case CardStatus.kPrepping:
			return(cardBoolIsPrepping);
		case CardStatus.kExclusive:
			return(cardBoolIsExclusive);
		}

		// Any other status logs an error and returns -1 in place of a hash.
		Debug.LogError("Bad CardStatus in BoolHashForCardStatus!");
		return(-1);
	}
}
