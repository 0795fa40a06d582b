/*
 * Wraps a native record of a time-signature change that holds a measure, a tick and a
 * TimeSignature, with getters that each query the native object. The parameterless constructor
 * builds a native default, and the three-argument one passes the signature's native handle.
 */
using System;
using System.Runtime.InteropServices;

namespace Daldalin.Audio {

public class TimeSigChange : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal TimeSigChange(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public TimeSigChange() : this(DaldalinAudioPluginPINVOKE.CSharp_new_TimeSigChange__SWIG_0(), true) {
  }

  public TimeSigChange(int measure, TimeSignature sig, int tick) : this(DaldalinAudioPluginPINVOKE.CSharp_new_TimeSigChange__SWIG_1(measure, TimeSignature.getCPtr(sig), tick), true) {
    // An exception flagged by the native constructor is thrown here, after the wrapper has been
    // built and owns the returned pointer.
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
  }

  internal static HandleRef getCPtr(TimeSigChange obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TimeSigChange() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        DaldalinAudioPluginPINVOKE.CSharp_delete_TimeSigChange(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public int GetMeasure() {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_TimeSigChange_GetMeasure(swigCPtr);
    return ret;
  }

  public int GetTick() {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_TimeSigChange_GetTick(swigCPtr);
    return ret;
  }

  public TimeSignature GetTimeSig() {
    // Ownership false means disposing the returned TimeSignature does not delete the native
    // object, unlike TimeConversion.GetTimeSignatureAtTick, which returns an owned one.
    TimeSignature ret = new TimeSignature(DaldalinAudioPluginPINVOKE.CSharp_TimeSigChange_GetTimeSig(swigCPtr), false);
    return ret;
  }

  public int GetNum() {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_TimeSigChange_GetNum(swigCPtr);
    return ret;
  }

  public int GetDenom() {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_TimeSigChange_GetDenom(swigCPtr);
    return ret;
  }

  public int GetTicksPerBeat() {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_TimeSigChange_GetTicksPerBeat(swigCPtr);
    return ret;
  }

}

}
