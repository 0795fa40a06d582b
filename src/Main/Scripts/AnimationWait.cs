/*
 * Coroutine helpers that yield one frame at a time until an Animator reaches a given state hash or
 * the master timeline crosses a beat boundary.
 */
using UnityEngine;
using System.Collections;

public class AnimationWait {

  public static IEnumerator WaitUntilState(Animator anim, int layerIndex, int stateHash) {
    while (anim.GetCurrentAnimatorStateInfo(layerIndex).nameHash != stateHash) {
      yield return null;
    }
  }

  public static IEnumerator WaitUntilNextBeat(int multiple=1, float minSeconds=0) {
    float startSeconds = Time.timeSinceLevelLoad;
    // Integer division groups ticks into blocks of multiple beats. With multiple 2 and T ticks per
    // beat, ticks 0 to 2T-1 fall in block 0, so the wait ends when the tick reaches the next
    // multiple of 2T.
    int lastBeat = GameAudio.Instance.MasterTimelineTick() / (Daldalin.Audio.Midi.kTicksPerBeatInt * multiple);
    yield return null; // always wait at least one frame so master timeline tick is updated
    while (true) {
      float secondsPassed = Time.timeSinceLevelLoad - startSeconds;
      int currentBeat = GameAudio.Instance.MasterTimelineTick() / (Daldalin.Audio.Midi.kTicksPerBeatInt * multiple);
      // lastBeat is updated every frame. A boundary crossed before minSeconds has passed therefore
      // does not count, and the wait goes on to the next one.
      if (secondsPassed >= minSeconds && currentBeat != lastBeat) {
        break;
      }
      lastBeat = currentBeat;
      yield return null;
    }
  }


} // class AnimationWait
