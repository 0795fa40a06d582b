/*
 * Schedules a native switch from one song to another at a tick, timed against a master given
 * either as a MusicGenerator or as a uint handle. Both overloads return the native int and, unlike
 * ScheduledInstrumentNote.Create, do not check for an error recorded by native code. The wrapper
 * itself owns its native object and frees it under a lock on Dispose or finalization.
 */
namespace Daldalin.Audio {

using System;
using System.Runtime.InteropServices;

public class ScheduledMusicSwitch : SchedulerEventAction {
  private HandleRef swigCPtr;

  internal ScheduledMusicSwitch(IntPtr cPtr, bool cMemoryOwn) : base(DaldalinAudioPluginPINVOKE.CSharp_ScheduledMusicSwitchUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static new HandleRef getCPtr(ScheduledMusicSwitch obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ScheduledMusicSwitch() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        DaldalinAudioPluginPINVOKE.CSharp_delete_ScheduledMusicSwitch(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// A null timeMaster is sent as a zero handle; currentSong and newSong are uint handles passed
  /// through unchanged.
  /// </summary>
  public static int Create(MusicGenerator timeMaster, uint currentSong, int tick, uint newSong) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_ScheduledMusicSwitch_Create__SWIG_0(MusicGenerator.getCPtr(timeMaster), currentSong, tick, newSong);
    return ret;
  }

  /// <summary>
  /// Same switch, with the master given as a uint handle instead of an object.
  /// </summary>
  public static int Create(uint timeMaster, uint currentSong, int tick, uint newSong) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_ScheduledMusicSwitch_Create__SWIG_1(timeMaster, currentSong, tick, newSong);
    return ret;
  }

}

}
