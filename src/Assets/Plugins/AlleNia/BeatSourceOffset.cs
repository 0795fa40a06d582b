/*
 * Wraps a native offset record holding ticks, milliseconds, beats, measures and a phrase, each
 * read and written straight through native getter and setter calls. Offsets can be built empty or
 * from four or five values, compared with Equal, and combined with Plus or PlusEquals. After each
 * of these three native operations, the code checks for an exception the native side left pending
 * and rethrows it here. Public constructors create owning wrappers, so Dispose or the finalizer
 * deletes the native record.
 */
namespace Daldalin.Audio {

using System;
using System.Runtime.InteropServices;

public class BeatSourceOffset : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal BeatSourceOffset(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public BeatSourceOffset() : this(DaldalinAudioPluginPINVOKE.CSharp_new_BeatSourceOffset__SWIG_0(), true) {
  }

  public BeatSourceOffset(int _ticks, float _ms, float _beats, int _measures, int _phrase) : this(DaldalinAudioPluginPINVOKE.CSharp_new_BeatSourceOffset__SWIG_1(_ticks, _ms, _beats, _measures, _phrase), true) {
  }

  public BeatSourceOffset(int _ticks, float _ms, float _beats, int _measures) : this(DaldalinAudioPluginPINVOKE.CSharp_new_BeatSourceOffset__SWIG_2(_ticks, _ms, _beats, _measures), true) {
  }

  /// <summary>
  /// Passing null yields a zero handle. Methods taking another offset therefore hand the native
  /// side a null pointer rather than throwing here.
  /// </summary>
  internal static HandleRef getCPtr(BeatSourceOffset obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BeatSourceOffset() {
    Dispose();
  }

  /// <summary>
  /// Runs from the finalizer or from an explicit call. GC.SuppressFinalize stops the finalizer
  /// after an explicit call, and a repeat call finds a zero handle and only resets it.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        DaldalinAudioPluginPINVOKE.CSharp_delete_BeatSourceOffset(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public bool Equal(BeatSourceOffset other) {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_BeatSourceOffset_Equal(swigCPtr, BeatSourceOffset.getCPtr(other));
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public BeatSourceOffset PlusEquals(BeatSourceOffset other) {
    // The result is wrapped without ownership, so disposing the returned object never deletes the
    // native record it points at.
    BeatSourceOffset ret = new BeatSourceOffset(DaldalinAudioPluginPINVOKE.CSharp_BeatSourceOffset_PlusEquals(swigCPtr, BeatSourceOffset.getCPtr(other)), false);
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public BeatSourceOffset Plus(BeatSourceOffset other) {
    // Unlike PlusEquals, the result is wrapped as owned, so its native record is deleted when that
    // wrapper is disposed or finalized.
    BeatSourceOffset ret = new BeatSourceOffset(DaldalinAudioPluginPINVOKE.CSharp_BeatSourceOffset_Plus(swigCPtr, BeatSourceOffset.getCPtr(other)), true);
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// No value is cached: every get and set of these properties is a separate native call on the
  /// record.
  /// </summary>
  public int ticks {
    set {
      DaldalinAudioPluginPINVOKE.CSharp_BeatSourceOffset_ticks_set(swigCPtr, value);
    } 
    get {
      int ret = DaldalinAudioPluginPINVOKE.CSharp_BeatSourceOffset_ticks_get(swigCPtr);
      return ret;
    } 
  }

  public float ms {
    set {
      DaldalinAudioPluginPINVOKE.CSharp_BeatSourceOffset_ms_set(swigCPtr, value);
    } 
    get {
      float ret = DaldalinAudioPluginPINVOKE.CSharp_BeatSourceOffset_ms_get(swigCPtr);
      return ret;
    } 
  }

  public float beats {
    set {
      DaldalinAudioPluginPINVOKE.CSharp_BeatSourceOffset_beats_set(swigCPtr, value);
    } 
    get {
      float ret = DaldalinAudioPluginPINVOKE.CSharp_BeatSourceOffset_beats_get(swigCPtr);
      return ret;
    } 
  }

  public int measures {
    set {
      DaldalinAudioPluginPINVOKE.CSharp_BeatSourceOffset_measures_set(swigCPtr, value);
    } 
    get {
      int ret = DaldalinAudioPluginPINVOKE.CSharp_BeatSourceOffset_measures_get(swigCPtr);
      return ret;
    } 
  }

  public int phrase {
    set {
      DaldalinAudioPluginPINVOKE.CSharp_BeatSourceOffset_phrase_set(swigCPtr, value);
    } 
    get {
      int ret = DaldalinAudioPluginPINVOKE.CSharp_BeatSourceOffset_phrase_get(swigCPtr);
      return ret;
    } 
  }

}

}
