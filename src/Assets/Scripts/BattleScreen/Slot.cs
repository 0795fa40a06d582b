/*
 * Models a board slot that cards go into. It tints its body by card type and opens or closes by
 * setting an animator bool and enabling its collider. It also works out where a card rests, hovers
 * or battles above it. mIsOpen holds the open state, and the animator and collider follow it.
 */
using UnityEngine;

public class Slot : MonoBehaviour {
	public GameObject slotBody;
	public Material rhythmDrumMat;
	public Material rhythmBassMat;
	public Material riffMat;
	public Material offMat;
	public bool doesCardOffsets;

	private HashIDs mHashIDs;
	private Animator mAnimator;
	private bool mIsOpen;
	
	void Awake() {
		mHashIDs = GameObject.FindGameObjectWithTag("GameController").GetComponent<HashIDs>();
		mAnimator = GetComponent<Animator>();
	}

	void Start () {
		// mIsOpen starts false, so the collider stays off until SetIsOpen(true) is called.
		GetComponent<Collider>().enabled = IsOpen();
	}

	public void SetColor(CardData.Type cardType) {
		if (slotBody) {
			switch (cardType) {
				case CardData.Type.kRhythmDrum: slotBody.renderer.material = rhythmDrumMat; break;
				case CardData.Type.kRhythmBass: slotBody.renderer.material = rhythmBassMat; break;
				case CardData.Type.kRiff: slotBody.renderer.material = riffMat; break;
				default: slotBody.renderer.material = offMat; break;
			}
		}
	}
	
	public void SetIsOpen(bool isOpen) {
		if (mIsOpen != isOpen) {
			mIsOpen = isOpen;
			mAnimator.SetBool(mHashIDs.slotBoolIsOpen, isOpen);
			GetComponent<Collider>().enabled = isOpen;
		}
	}
	
	public bool IsOpen() {
		return mIsOpen;
	}
	
	public Card.CardXfm GetCardHoverXfm(GamePlayer owner) {
		Vector3 slotPos = transform.position;
		slotPos.y += 1.001f;

		return new Card.CardXfm(slotPos, Quaternion.identity);
	}
	
	public Card.CardXfm GetCardBattleXfm(GamePlayer owner) {
		Vector3 slotPos = transform.position;
		slotPos.y += 1.001f;
		// The battle position is 1.001 up and 0.65 toward the owner's side. With the slot at z=2,
		// the ThisPlayer tag gives 1.35 and any other owner gives 2.65.
		if (owner.CompareTag("ThisPlayer")) {
			slotPos.z -= 0.65f;
		} else {
			slotPos.z += 0.65f;
		}

		return new Card.CardXfm(slotPos, Quaternion.identity);
	}
	
	// Where the card rests when it's put in your hand.
	public Card.CardXfm GetCardXfm(GamePlayer owner) {
		Vector3 slotPos = transform.position;
		slotPos.y += 0.001f;
		// The hand rest lifts only 0.001. It shifts 0.1 toward the owner only when doesCardOffsets
		// is set.
		if (doesCardOffsets) {
	        if (owner.CompareTag("ThisPlayer")) {
                slotPos.z -= 0.1f;
	        } else {
                slotPos.z += 0.1f;
            }
		}

		return new Card.CardXfm(slotPos, Quaternion.identity);
	}
}
