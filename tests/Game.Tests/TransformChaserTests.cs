/*
 * A TransformChaser moves its object toward a target given by SetTarget and raises Arrival when it
 * gets there. The first test copies an inactive prefab the way the score effect does, checks
 * partial progress after one second, then checks a single arrival exactly at the target pose. Its
 * handler destroys the object. The second test starts 0.005 away from the target and expects
 * arrival within a second.
 */
using UnityEngine;
using Xunit;

// Card visuals and score effects follow their targets and report their arrival.
public class TransformChaserTests {
  [Fact]
  public void ChaserReachesItsTargetAndRaisesArrivalOnce() {
    Host.Reset();
    GameObject prefab = null;
    Host.Build(() => {
      prefab = Host.Prefab(new GameObject("CardScoreFx"));
      prefab.SetActive(false);
      prefab.AddComponent<TransformChaser>();
    });

    // as GamePlayer.RunScoreFx does
    var fx = Object.Instantiate(prefab) as GameObject;
    fx.transform.position = new Vector3(-3, 1, 2);
    fx.SetActive(true);
    var chaser = fx.GetComponent<TransformChaser>();
    var targetPos = new Vector3(7, 1, -4);
    var targetRot = Quaternion.Euler(0, 90, 0);
    int arrivals = 0;
    Vector3 arrivedAt = Vector3.zero;
    Quaternion arrivedRot = Quaternion.identity;
    chaser.SetTarget(targetPos, targetRot);
    chaser.Arrival += () => {
      arrivals++;
      arrivedAt = fx.transform.position;
      arrivedRot = fx.transform.rotation;
      fx.SetActive(false);
      Object.Destroy(fx);
    };

    Host.Wait(1f);
    Assert.Equal(0, arrivals);
    // After one second the effect must be closer to the target than where it started, without
    // having arrived yet.
    Assert.True(Vector3.Distance(fx.transform.position, targetPos) < Vector3.Distance(new Vector3(-3, 1, 2), targetPos));

    Host.Wait(15f);
    Assert.Equal(1, arrivals);
    // Unity's == on Vector3 and Quaternion compares within a small tolerance rather than exactly.
    Assert.True(arrivedAt == targetPos);
    Assert.True(arrivedRot == targetRot);
    // Unity's overloaded == reports a destroyed object as null.
    Assert.True(fx == null);
  }

  [Fact]
  public void ChaserSetOntoWhereItStandsStillRaisesArrival() {
    Host.Reset();
    TransformChaser chaser = null;
    Host.Build(() => chaser = new GameObject("CardScoreFx").AddComponent<TransformChaser>());
    chaser.transform.position = new Vector3(2, 1, 2);
    int arrivals = 0;
    // The target sits only 0.005 along z from the current position, with the same rotation.
    chaser.SetTarget(new Vector3(2, 1, 2.005f), chaser.transform.rotation);
    chaser.Arrival += () => arrivals++;

    Host.Wait(1f);
    Assert.Equal(1, arrivals);
  }
}
