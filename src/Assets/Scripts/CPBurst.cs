/*
 * Shows a card's current crowd points as a separate sign and magnitude just above the card, then
 * deactivates and destroys itself two seconds after Init.
 */
using UnityEngine;
using System.Collections;

public class CPBurst : MonoBehaviour {

  public TextMesh sign;
  public TextMesh value;

  public void Init ( Card card ) {
    int points = card.CurrentCrowdPoints ();
    // Zero counts as non-negative, so it shows as "+0".
    sign.text = points >= 0 ? "+" : "-";
    value.text = Mathf.Abs(points).ToString ();
    Vector3 p = card.transform.position;
    p.y += 0.1f;
    transform.position = p;
    StartCoroutine ( DestroyAfterSeconds(2f) );
  }

  // Destroy the burst after a delay
  private IEnumerator DestroyAfterSeconds( float seconds ) {
    yield return new WaitForSeconds ( seconds );
    gameObject.SetActive ( false );
    GameObject.Destroy ( gameObject );
  }

}
