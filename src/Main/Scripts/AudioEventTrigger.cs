/*
 * Plays named audio events under "event:/" on the default 2D emitter. Entries in autoTriggers
 * start in Start and their handles are stopped in OnDestroy. TriggerEvent plays events that are
 * never tracked.
 */
using System.Collections.Generic;
using UnityEngine;
using Daldalin.Audio;

public class AudioEventTrigger : MonoBehaviour {

  public List<string> autoTriggers;

  private List<uint> mAutoTriggerHandles;
  
  void Awake() {
    mAutoTriggerHandles = new List<uint>();
  }

  void Start() {
    foreach (var autoTrigger in autoTriggers) {
      // Empty entries are skipped, so blank slots in the list play nothing.
      if (autoTrigger != string.Empty) {
        mAutoTriggerHandles.Add(_TriggerEvent(autoTrigger));
      }
    }
  }

  void OnDestroy() {
    foreach (var handle in mAutoTriggerHandles) {
      // Handles are stopped only while the audio manager has not terminated and the handle is
      // still valid.
      if (!DaldalinAudioMgr.HasTerminated && Sound.IsValid(handle)) {
        Sound.Stop(handle);
      }
    }
  }

  public void TriggerEvent(string eventName) {
    _TriggerEvent(eventName);
  }
  
  private uint _TriggerEvent(string eventName) {
    if (DaldalinAudioMgr.HasTerminated) {
      return 0;
    }
    string path = "event:/" + eventName;
    return SoundManager.GetTheDefault2DEmitter().PlaySound(path);
  }
  
} // end class AudioEventTrigger
