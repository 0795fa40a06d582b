/*
 * At start, swaps in the bonus material once total alpha wins reach numWinsForBonus.
 */
using UnityEngine;

public class BonusSlipmat : MonoBehaviour {

  public Material bonusSlipmat;
  public int numWinsForBonus = 12;

  void Start () {
    if ( SteamStatsAndAchievements.Instance.GetTotalAlphaWins() >= numWinsForBonus ) {
      renderer.material = bonusSlipmat;
    }
  }

}
