/*
 * Wraps a native play-music argument record for use from C#. Each public constructor asks the
 * native plugin to allocate a record, and each property reads or writes one field of it through a
 * P/Invoke call, so no values are cached in managed memory. The object holds two pointers: its
 * own, and an upcast one handed to PlayArgs. Dispose must delete the native record at most once,
 * whether it is called directly or from the finalizer.
 */
namespace Daldalin.Audio {

using System;
using System.Runtime.InteropServices;

public class PlayMusicArgs : PlayArgs {
  /// <summary>
  /// Kept apart from the base's pointer because the base receives the address returned by the
  /// upcast call, not this one.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native record; every public constructor here
  /// passes true, while internal callers wrapping an existing record can pass false.
  /// </summary>
  internal PlayMusicArgs(IntPtr cPtr, bool cMemoryOwn) : base(DaldalinAudioPluginPINVOKE.CSharp_PlayMusicArgsUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public PlayMusicArgs() : this(DaldalinAudioPluginPINVOKE.CSharp_new_PlayMusicArgs__SWIG_0(), true) {
  }

  /// <summary>
  /// Enum arguments cross as their int values. Each shorter overload calls a separate native
  /// constructor that takes fewer arguments, and the string-taking ones put musicName first.
  /// </summary>
  public PlayMusicArgs(MusicSyncOptions sync, uint master, MusicTimelineMapping mapping, MusicUnmutePoint unmute) : this(DaldalinAudioPluginPINVOKE.CSharp_new_PlayMusicArgs__SWIG_1((int)sync, master, (int)mapping, (int)unmute), true) {
  }

  public PlayMusicArgs(MusicSyncOptions sync, uint master, MusicTimelineMapping mapping) : this(DaldalinAudioPluginPINVOKE.CSharp_new_PlayMusicArgs__SWIG_2((int)sync, master, (int)mapping), true) {
  }

  public PlayMusicArgs(MusicSyncOptions sync, uint master) : this(DaldalinAudioPluginPINVOKE.CSharp_new_PlayMusicArgs__SWIG_3((int)sync, master), true) {
  }

  public PlayMusicArgs(MusicSyncOptions sync) : this(DaldalinAudioPluginPINVOKE.CSharp_new_PlayMusicArgs__SWIG_4((int)sync), true) {
  }

  public PlayMusicArgs(string musicName, MusicSyncOptions sync, uint master, MusicTimelineMapping mapping, MusicUnmutePoint unmute) : this(DaldalinAudioPluginPINVOKE.CSharp_new_PlayMusicArgs__SWIG_5(musicName, (int)sync, master, (int)mapping, (int)unmute), true) {
  }

  public PlayMusicArgs(string musicName, MusicSyncOptions sync, uint master, MusicTimelineMapping mapping) : this(DaldalinAudioPluginPINVOKE.CSharp_new_PlayMusicArgs__SWIG_6(musicName, (int)sync, master, (int)mapping), true) {
  }

  public PlayMusicArgs(string musicName, MusicSyncOptions sync, uint master) : this(DaldalinAudioPluginPINVOKE.CSharp_new_PlayMusicArgs__SWIG_7(musicName, (int)sync, master), true) {
  }

  public PlayMusicArgs(string musicName, MusicSyncOptions sync) : this(DaldalinAudioPluginPINVOKE.CSharp_new_PlayMusicArgs__SWIG_8(musicName, (int)sync), true) {
  }

  internal static new HandleRef getCPtr(PlayMusicArgs obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PlayMusicArgs() {
    Dispose();
  }

  /// <summary>
  /// Runs under lock(this) so a direct call and the finalizer cannot both delete. The handle is
  /// zeroed afterwards, so a second call skips the native delete and only repeats the base step.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        // The inherited ownership flag is cleared before the delete and before base.Dispose, so it
        // already reads false when the base runs.
        swigCMemOwn = false;
        DaldalinAudioPluginPINVOKE.CSharp_delete_PlayMusicArgs(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public MusicSyncOptions syncOption {
    set {
      DaldalinAudioPluginPINVOKE.CSharp_PlayMusicArgs_syncOption_set(swigCPtr, (int)value);
    } 
    get {
      // The native int is cast back without a range check, so a value outside MusicSyncOptions
      // comes back as an unnamed enum value rather than an error.
      MusicSyncOptions ret = (MusicSyncOptions)DaldalinAudioPluginPINVOKE.CSharp_PlayMusicArgs_syncOption_get(swigCPtr);
      return ret;
    } 
  }

  public MusicTimelineMapping timelineMapping {
    set {
      DaldalinAudioPluginPINVOKE.CSharp_PlayMusicArgs_timelineMapping_set(swigCPtr, (int)value);
    } 
    get {
      MusicTimelineMapping ret = (MusicTimelineMapping)DaldalinAudioPluginPINVOKE.CSharp_PlayMusicArgs_timelineMapping_get(swigCPtr);
      return ret;
    } 
  }

  public MusicUnmutePoint unmutePoint {
    set {
      DaldalinAudioPluginPINVOKE.CSharp_PlayMusicArgs_unmutePoint_set(swigCPtr, (int)value);
    } 
    get {
      MusicUnmutePoint ret = (MusicUnmutePoint)DaldalinAudioPluginPINVOKE.CSharp_PlayMusicArgs_unmutePoint_get(swigCPtr);
      return ret;
    } 
  }

  public uint masterHandle {
    set {
      DaldalinAudioPluginPINVOKE.CSharp_PlayMusicArgs_masterHandle_set(swigCPtr, value);
    } 
    get {
      uint ret = DaldalinAudioPluginPINVOKE.CSharp_PlayMusicArgs_masterHandle_get(swigCPtr);
      return ret;
    } 
  }

}

}
