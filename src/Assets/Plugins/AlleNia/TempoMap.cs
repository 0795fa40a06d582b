/*
 * Wraps a native tempo map. Conversions between ticks, milliseconds and beats, along with tempo
 * change points and loop points, are all computed in native code. Each method forwards swigCPtr
 * and its arguments and returns the native result unchanged. Instances come only from the internal
 * constructor, and disposal deletes the native object once, only when it is owned.
 */
namespace Daldalin.Audio {
using System;
using System.Runtime.InteropServices;

public class TempoMap : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal TempoMap(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(TempoMap obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TempoMap() {
    Dispose();
  }

  /// <summary>
  /// Locks on this so that disposal from code and from the finalizer cannot both delete. Ownership
  /// is dropped before the delete call.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        DaldalinAudioPluginPINVOKE.CSharp_delete_TempoMap(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public virtual void Clear() {
    DaldalinAudioPluginPINVOKE.CSharp_TempoMap_Clear(swigCPtr);
  }

  /// <summary>
  /// nextIndex is a raw IntPtr, so any value the native call stores through it goes to memory the
  /// caller supplies, not to a managed variable. The one-argument overload sends neither index.
  /// </summary>
  public virtual float TickToMs(float tick, uint index, IntPtr nextIndex) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_TempoMap_TickToMs__SWIG_0(swigCPtr, tick, index, nextIndex);
    return ret;
  }

  public virtual float TickToMs(float tick) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_TempoMap_TickToMs__SWIG_1(swigCPtr, tick);
    return ret;
  }

  public virtual float MsToTick(float timeMS, uint index, IntPtr nextIndex) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_TempoMap_MsToTick__SWIG_0(swigCPtr, timeMS, index, nextIndex);
    return ret;
  }

  public virtual float MsToTick(float timeMS) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_TempoMap_MsToTick__SWIG_1(swigCPtr, timeMS);
    return ret;
  }

  public virtual float GetMsPerBeat(int tick) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_TempoMap_GetMsPerBeat(swigCPtr, tick);
    return ret;
  }

  public virtual int GetMicrosecondsPerBeat(int tick) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_TempoMap_GetMicrosecondsPerBeat(swigCPtr, tick);
    return ret;
  }

  public virtual float GetTempoBPM(int tick) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_TempoMap_GetTempoBPM(swigCPtr, tick);
    return ret;
  }

  public virtual uint GetNumTempoChangePoints() {
    uint ret = DaldalinAudioPluginPINVOKE.CSharp_TempoMap_GetNumTempoChangePoints(swigCPtr);
    return ret;
  }

  public virtual int GetTempoChangePoint(uint index) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_TempoMap_GetTempoChangePoint(swigCPtr, index);
    return ret;
  }

  public virtual void FinalizeData() {
    DaldalinAudioPluginPINVOKE.CSharp_TempoMap_FinalizeData(swigCPtr);
  }

  public virtual void ClearLoopPoints() {
    DaldalinAudioPluginPINVOKE.CSharp_TempoMap_ClearLoopPoints(swigCPtr);
  }

  public virtual void SetLoopPoints(int startTick, int endTick) {
    DaldalinAudioPluginPINVOKE.CSharp_TempoMap_SetLoopPoints(swigCPtr, startTick, endTick);
  }

  /// <summary>
  /// tickOffset is passed by ref, so the native call can write back into the caller's variable. The
  /// one-argument overload has no such output.
  /// </summary>
  public virtual int GetLoopTick(int tick, ref int tickOffset) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_TempoMap_GetLoopTick__SWIG_0(swigCPtr, tick, ref tickOffset);
    return ret;
  }

  public virtual int GetLoopTick(int tick) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_TempoMap_GetLoopTick__SWIG_1(swigCPtr, tick);
    return ret;
  }

  public virtual float GetTimeInLoop(float ms) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_TempoMap_GetTimeInLoop(swigCPtr, ms);
    return ret;
  }

}

}
