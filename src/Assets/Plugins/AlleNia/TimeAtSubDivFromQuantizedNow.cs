/*
 * Wraps a native converter configured by three integers (a current subdivision, a target
 * subdivision and a count) and exposes it through the TimeConverter interface. The wrapper owns
 * the object when it is built through the public constructor, and it is released by Dispose or the
 * finalizer.
 */
using System;
using System.Runtime.InteropServices;

namespace Daldalin.Audio {

public class TimeAtSubDivFromQuantizedNow : TimeConverter {
  private HandleRef swigCPtr;

  internal TimeAtSubDivFromQuantizedNow(IntPtr cPtr, bool cMemoryOwn) : base(DaldalinAudioPluginPINVOKE.CSharp_TimeAtSubDivFromQuantizedNowUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public TimeAtSubDivFromQuantizedNow(int now_subdiv, int target_subdiv, int count) : this(DaldalinAudioPluginPINVOKE.CSharp_new_TimeAtSubDivFromQuantizedNow(now_subdiv, target_subdiv, count), true) {
  }

  internal static new HandleRef getCPtr(TimeAtSubDivFromQuantizedNow obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TimeAtSubDivFromQuantizedNow() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        DaldalinAudioPluginPINVOKE.CSharp_delete_TimeAtSubDivFromQuantizedNow(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// The copy is wrapped as a plain TimeConverter with ownership false, so calls on it go through
  /// TimeConverter's native entry points and disposing it does not delete the native copy; a zero
  /// pointer yields null.
  /// </summary>
  public override TimeConverter Clone() {
    IntPtr cPtr = DaldalinAudioPluginPINVOKE.CSharp_TimeAtSubDivFromQuantizedNow_Clone(swigCPtr);
    TimeConverter ret = (cPtr == IntPtr.Zero) ? null : new TimeConverter(cPtr, false);
    return ret;
  }

  /// <summary>
  /// MusicGenerator.getCPtr passes a null scheduler as a zero handle; any exception the native call
  /// flagged is rethrown before ret is returned.
  /// </summary>
  public override int Evaluate(MusicGenerator scheduler, out float ms) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_TimeAtSubDivFromQuantizedNow_Evaluate__SWIG_0(swigCPtr, MusicGenerator.getCPtr(scheduler), out ms);
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int Evaluate(MusicGenerator scheduler) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_TimeAtSubDivFromQuantizedNow_Evaluate__SWIG_1(swigCPtr, MusicGenerator.getCPtr(scheduler));
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
