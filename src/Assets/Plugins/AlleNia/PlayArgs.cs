/*
 * Holds playback arguments in a native object whose pointer the manager's Play passes through
 * getCPtr. Each property reads or writes the native field directly, so nothing is cached in
 * managed code, and a disposed instance reaches Play as a zero pointer.
 */
namespace Daldalin.Audio {
using System;
using System.Runtime.InteropServices;

public class PlayArgs : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal PlayArgs(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Creates and owns the native argument block, which Dispose deletes once, using the same guard
  /// as the other wrappers.
  /// </summary>
  public PlayArgs() : this(DaldalinAudioPluginPINVOKE.CSharp_new_PlayArgs(), true) {
  }

  internal static HandleRef getCPtr(PlayArgs obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PlayArgs() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        DaldalinAudioPluginPINVOKE.CSharp_delete_PlayArgs(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public string name {
    set {
      DaldalinAudioPluginPINVOKE.CSharp_PlayArgs_name_set(swigCPtr, value);
    } 
    get {
      string ret = DaldalinAudioPluginPINVOKE.CSharp_PlayArgs_name_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Setting null stores a zero pointer. Each get wraps the stored pointer in a new non-owning
  /// AudioEmitterCom, so disposing that wrapper leaves the emitter alone.
  /// </summary>
  public AudioEmitterCom emitter {
    set {
      DaldalinAudioPluginPINVOKE.CSharp_PlayArgs_emitter_set(swigCPtr, AudioEmitterCom.getCPtr(value));
    } 
    get {
      IntPtr cPtr = DaldalinAudioPluginPINVOKE.CSharp_PlayArgs_emitter_get(swigCPtr);
      AudioEmitterCom ret = (cPtr == IntPtr.Zero) ? null : new AudioEmitterCom(cPtr, false);
      return ret;
    } 
  }

  public bool paused {
    set {
      DaldalinAudioPluginPINVOKE.CSharp_PlayArgs_paused_set(swigCPtr, value);
    } 
    get {
      bool ret = DaldalinAudioPluginPINVOKE.CSharp_PlayArgs_paused_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Follows the same pattern as emitter: null is stored as a zero pointer, and each read returns a
  /// new non-owning FmodRoutingInfo.
  /// </summary>
  public FmodRoutingInfo fmodRouting {
    set {
      DaldalinAudioPluginPINVOKE.CSharp_PlayArgs_fmodRouting_set(swigCPtr, FmodRoutingInfo.getCPtr(value));
    } 
    get {
      IntPtr cPtr = DaldalinAudioPluginPINVOKE.CSharp_PlayArgs_fmodRouting_get(swigCPtr);
      FmodRoutingInfo ret = (cPtr == IntPtr.Zero) ? null : new FmodRoutingInfo(cPtr, false);
      return ret;
    } 
  }

}

}
