/*
 * Wraps a native tempo and meter map and converts between ticks, beats, milliseconds, seconds,
 * frames and measure-beat-tick positions. Each method passes the stored handle and its argument
 * straight to one native function and returns the result unchanged, so all arithmetic happens on
 * the native side. Unlike the converter wrappers, none of these calls checks for a pending native
 * exception. Instances come only from the internal constructor, so whoever creates the wrapper
 * decides ownership.
 */
using System;
using System.Runtime.InteropServices;

namespace Daldalin.Audio {

public class TimeConversion : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Shared with subclasses; Dispose clears it before deleting, so the native object is freed at
  /// most once.
  /// </summary>
  protected bool swigCMemOwn;

  internal TimeConversion(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(TimeConversion obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TimeConversion() {
    Dispose();
  }

  /// <summary>
  /// The lock serializes an explicit call with the finalizer's call, and SuppressFinalize stops the
  /// finalizer from running again after explicit disposal.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        DaldalinAudioPluginPINVOKE.CSharp_delete_TimeConversion(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public virtual float TickToMs(float tick) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_TimeConversion_TickToMs__SWIG_0(swigCPtr, tick);
    return ret;
  }

  public virtual float MsToTick(float ms) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_TimeConversion_MsToTick(swigCPtr, ms);
    return ret;
  }

  public virtual float TickToBeat(float tick) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_TimeConversion_TickToBeat__SWIG_0(swigCPtr, tick);
    return ret;
  }

  public virtual float BeatToTick(float beat) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_TimeConversion_BeatToTick(swigCPtr, beat);
    return ret;
  }

  /// <summary>
  /// The outputs are ref rather than out, so callers must initialize oMeasure, oBeat and oTick
  /// before the call.
  /// </summary>
  public virtual void TickToMBT(int iTick, ref int oMeasure, ref int oBeat, ref int oTick) {
    DaldalinAudioPluginPINVOKE.CSharp_TimeConversion_TickToMBT(swigCPtr, iTick, ref oMeasure, ref oBeat, ref oTick);
  }

  public virtual int MBTToTick(int measure, int beat, int tick) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_TimeConversion_MBTToTick(swigCPtr, measure, beat, tick);
    return ret;
  }

  public virtual TimeSignature GetTimeSignatureAtTick(int tick) {
    // The wrapper is created with ownership true, so disposing the returned TimeSignature deletes
    // the native object it received.
    TimeSignature ret = new TimeSignature(DaldalinAudioPluginPINVOKE.CSharp_TimeConversion_GetTimeSignatureAtTick(swigCPtr, tick), true);
    return ret;
  }

  public virtual float GetTempoBPM(int tick) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_TimeConversion_GetTempoBPM(swigCPtr, tick);
    return ret;
  }

  /// <summary>
  /// This non-virtual int overload calls a different native function from the virtual float one; C#
  /// picks it for an int argument, so TickToMs(480) lands here and TickToMs(480f) goes to the float
  /// version.
  /// </summary>
  public float TickToMs(int tick) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_TimeConversion_TickToMs__SWIG_1(swigCPtr, tick);
    return ret;
  }

  public float TickToBeat(int tick) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_TimeConversion_TickToBeat__SWIG_1(swigCPtr, tick);
    return ret;
  }

  public float MsToBeat(float ms) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_TimeConversion_MsToBeat(swigCPtr, ms);
    return ret;
  }

  public float BeatToMs(float beat) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_TimeConversion_BeatToMs(swigCPtr, beat);
    return ret;
  }

  public float SecondsToBeat(float seconds) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_TimeConversion_SecondsToBeat(swigCPtr, seconds);
    return ret;
  }

  public float BeatToSeconds(float beat) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_TimeConversion_BeatToSeconds(swigCPtr, beat);
    return ret;
  }

  public float FrameToBeat(float frame) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_TimeConversion_FrameToBeat(swigCPtr, frame);
    return ret;
  }

  public float BeatToFrame(float beat) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_TimeConversion_BeatToFrame(swigCPtr, beat);
    return ret;
  }

  public virtual SongPos GetPosition(float elapsedSeconds) {
    SongPos ret = new SongPos(DaldalinAudioPluginPINVOKE.CSharp_TimeConversion_GetPosition__SWIG_0(swigCPtr, elapsedSeconds), true);
    return ret;
  }

  /// <summary>
  /// The chosen overload changes the meaning: GetPosition(2) treats 2 as timeline ticks, while
  /// GetPosition(2f) treats it as elapsed seconds.
  /// </summary>
  public virtual SongPos GetPosition(int timelineTicks) {
    SongPos ret = new SongPos(DaldalinAudioPluginPINVOKE.CSharp_TimeConversion_GetPosition__SWIG_1(swigCPtr, timelineTicks), true);
    return ret;
  }

  public string GetMBTString(int tick) {
    string ret = DaldalinAudioPluginPINVOKE.CSharp_TimeConversion_GetMBTString(swigCPtr, tick);
    return ret;
  }

}

}
