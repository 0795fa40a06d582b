using UnityEngine;

public delegate void ArrivalCallback();

/// <summary>
/// Eases toward the target from SetTarget, and raises Arrival once per SetTarget when position and
/// rotation both match.
/// </summary>
public class TransformChaser : MonoBehaviour {

  public float positionTolerance = 0.01f;
  public float positionChaseScale = 1f;
  public float minPosUnitsPerSecond = 0;
  public float rotationToleranceDeg = 0.1f;
  public float rotationChaseScale = 5f;
  public float minRotDegreesPerSecond = 0;

  public event ArrivalCallback Arrival;

  Vector3 mTargetPos;
  Quaternion mTargetRot;
  bool mArrivalPending;

  // Update is called once per frame
  void Update () {
    // Unity's == on Vector3 and Quaternion tolerates tiny differences.
    bool posReached = transform.position == mTargetPos;
    bool rotReached = transform.rotation == mTargetRot;

    // This covers a target already matched before this frame, for example one snapped by
    // SetTarget.
    bool sendArrival = mArrivalPending && posReached && rotReached;

    if (!posReached) {
      // multiply speed by framerate so that chase scale is in units per second
      float targetLerp = positionChaseScale * Time.deltaTime;

      // lerp at least as fast as minimum (can never be more than one, since it's clamped)
      float dist = Vector3.Distance(transform.position, mTargetPos);
      // Enforces at least minPosUnitsPerSecond. For example, 2 units/s with dt 0.02 and dist 0.5
      // gives 0.08. The value is 0 when the minimum is 0.
      float minLerpSpeed = minPosUnitsPerSecond * Time.deltaTime / dist;

      var lerpPos = Vector3.Lerp(transform.position, mTargetPos,
                                 Mathf.Clamp(Mathf.Max(targetLerp, minLerpSpeed), 0, 1));

      if (IsPosClose(lerpPos, mTargetPos, positionTolerance)) {
        transform.position = mTargetPos;
        posReached = true;
        // Arrival fires in the frame the later of the two gets snapped.
        sendArrival = rotReached;
      } else {
        transform.position = lerpPos;
      }
    }

    if (!rotReached) {
      // multiply speed by framerate so that chase scale is in degrees per second
      float targetLerp = rotationChaseScale * Time.deltaTime;

      // lerp at least as fast as minimum (can never be more than one, since it's clamped)
      float angle = Quaternion.Angle(transform.rotation, mTargetRot);
      // Same as for position, in degrees.
      float minLerpSpeed = minRotDegreesPerSecond * Time.deltaTime / angle;

      var lerpRot = Quaternion.Slerp(transform.rotation, mTargetRot,
                                     Mathf.Clamp(Mathf.Max(targetLerp, minLerpSpeed), 0, 1));

      if (IsRotClose(lerpRot, mTargetRot, rotationToleranceDeg)) {
        transform.rotation = mTargetRot;
        rotReached = true;
        sendArrival = posReached;
      } else {
        transform.rotation = lerpRot;
      }
    }

    // Cleared before invoking, so a handler that calls SetTarget re-arms the next arrival.
    if (sendArrival) {
      mArrivalPending = false;
    }
    if (sendArrival && Arrival != null) {
      Arrival();
    }
  }

  public void SetTarget(Vector3 pos, Quaternion rot) {
    mTargetPos = pos;
    mTargetRot = rot;
    mArrivalPending = true;

    // optimization: don't bother chasing to a target that's really close right now
    if (IsPosClose(pos, transform.position, positionTolerance)) {
      transform.position = pos;
    }
    if (IsRotClose(rot, transform.rotation, rotationToleranceDeg)) {
      transform.rotation = rot;
    }
  }

  static bool IsPosClose(Vector3 pos1, Vector3 pos2, float tolerance) {
    float distSqr = Vector3.SqrMagnitude(pos2 - pos1);
    // Compares squared values to avoid a square root; a tolerance of 0.01 gives 0.0001.
    return distSqr <= tolerance * tolerance;
  }

  static bool IsRotClose(Quaternion quat1, Quaternion quat2, float toleranceDeg) {
    float angleDeg = Quaternion.Angle(quat1, quat2);
    return angleDeg <= toleranceDeg;
  }

} // class TransformChaser
