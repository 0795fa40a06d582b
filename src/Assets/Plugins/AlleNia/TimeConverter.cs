/*
 * Base wrapper for native time converters that turn a MusicGenerator's state into an integer
 * result, optionally with a millisecond value. Subclasses supply their own native object but share
 * swigCMemOwn with this class, which lets their Dispose suppress the delete done here. Clone and
 * EstimateTime forward to the native object.
 */
using System;
using System.Runtime.InteropServices;

namespace Daldalin.Audio {

public class TimeConverter : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal TimeConverter(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(TimeConverter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TimeConverter() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        DaldalinAudioPluginPINVOKE.CSharp_delete_TimeConverter(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public virtual int Evaluate(MusicGenerator generator, out float ms) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_TimeConverter_Evaluate__SWIG_0(swigCPtr, MusicGenerator.getCPtr(generator), out ms);
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Runs the same native evaluation without the millisecond output; both overloads rethrow an
  /// exception the native side left pending.
  /// </summary>
  public virtual int Evaluate(MusicGenerator generator) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_TimeConverter_Evaluate__SWIG_1(swigCPtr, MusicGenerator.getCPtr(generator));
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Ownership false means disposing the returned wrapper never deletes the native copy.
  /// </summary>
  public virtual TimeConverter Clone() {
    IntPtr cPtr = DaldalinAudioPluginPINVOKE.CSharp_TimeConverter_Clone(swigCPtr);
    TimeConverter ret = (cPtr == IntPtr.Zero) ? null : new TimeConverter(cPtr, false);
    return ret;
  }

  /// <summary>
  /// The uint and the flag go to the native side unchanged, and no pending-exception check follows.
  /// </summary>
  public virtual float EstimateTime(uint music, bool useSlopWindow) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_TimeConverter_EstimateTime(swigCPtr, music, useSlopWindow);
    return ret;
  }

}

}
