using UnityEngine;

// Pip resource indicator for a player
public class APPips : MonoBehaviour {

  public bool forThisPlayer; // false for other player
  public Material emptyMat;  // when no resources available
  public Material offMat;    // when resources available but already used this turn
  public Material onMat;     // when resources available and not yet used this turn
  public TextMesh label;     // display count of current/total
  public GameObject[] pips;  // pips that display the numbers

  private GamePlayer mPlayer;

  /// <summary>
  /// Starting at -1 differs from any non-negative count, so the first Update always paints the
  /// pips.
  /// </summary>
  private int mLastNumAvailable = -1;
  private int mLastNumOn = -1;

  void Awake() {
    string playerTagName = forThisPlayer ? "ThisPlayer" : "OtherPlayer";
    // Needs an object with this tag and a GamePlayer component to exist at Awake.
    mPlayer = GameObject.FindGameObjectWithTag(playerTagName).GetComponent<GamePlayer> ();
  }

  void Update() {
    int numAvailable = mPlayer.TotalResources ();
    int numOn = mPlayer.RemainingResourcesThisTurn ();
    // Materials and label are only touched when a count changes, not every frame.
    if ( numAvailable != mLastNumAvailable || numOn != mLastNumOn ) {
      mLastNumAvailable = numAvailable;
      mLastNumOn = numOn;
      for ( int i = 0; i < pips.Length; ++i ) {
        // Checked in order. With numOn 2 and numAvailable 5, pips 0–1 are on, 2–4 are off and the
        // rest are empty.
        if ( i < numOn ) {
          pips[i].renderer.material = onMat;
        } else if ( i < numAvailable ) {
          pips[i].renderer.material = offMat;
        } else {
          pips[i].renderer.material = emptyMat;
        }
      }
      label.text = string.Format("{0}/{1}",numOn,numAvailable);
    }
  }

}
