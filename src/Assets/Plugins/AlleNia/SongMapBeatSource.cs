/*
 * Converts between timeline ticks, milliseconds, beats and measure-beat-tick positions, and
 * reports tempo and time signature at a tick, all by forwarding to a native beat source. It holds
 * its own handle alongside the BeatSource one and clears the shared ownership flag before
 * deleting, so the base never deletes a second time.
 */
namespace Daldalin.Audio {

using System;
using System.Runtime.InteropServices;

public class SongMapBeatSource : BeatSource {
  private HandleRef swigCPtr;

  internal SongMapBeatSource(IntPtr cPtr, bool cMemoryOwn) : base(DaldalinAudioPluginPINVOKE.CSharp_SongMapBeatSourceUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SongMapBeatSource obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SongMapBeatSource() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        DaldalinAudioPluginPINVOKE.CSharp_delete_SongMapBeatSource(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Non-virtual int overload. An int argument binds here at compile time, so overriding
  /// TickToMs(float) does not change calls made with an int tick.
  /// </summary>
  public float TickToMs(int tick) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_SongMapBeatSource_TickToMs__SWIG_0_0(swigCPtr, tick);
    return ret;
  }

  public float TickToBeat(int tick) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_SongMapBeatSource_TickToBeat__SWIG_0_0(swigCPtr, tick);
    return ret;
  }

  public virtual float TickToMs(float tick) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_SongMapBeatSource_TickToMs__SWIG_1(swigCPtr, tick);
    return ret;
  }

  public virtual float MsToTick(float ms) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_SongMapBeatSource_MsToTick(swigCPtr, ms);
    return ret;
  }

  public virtual float TickToBeat(float tick) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_SongMapBeatSource_TickToBeat__SWIG_1(swigCPtr, tick);
    return ret;
  }

  public virtual float BeatToTick(float beat) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_SongMapBeatSource_BeatToTick(swigCPtr, beat);
    return ret;
  }

  /// <summary>
  /// The outputs are ref, not out, so the caller must assign all three variables before the call.
  /// </summary>
  public virtual void TickToMBT(int iTick, ref int oMeasure, ref int oBeat, ref int oTick) {
    DaldalinAudioPluginPINVOKE.CSharp_SongMapBeatSource_TickToMBT(swigCPtr, iTick, ref oMeasure, ref oBeat, ref oTick);
  }

  public virtual int MBTToTick(int measure, int beat, int tick) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_SongMapBeatSource_MBTToTick(swigCPtr, measure, beat, tick);
    return ret;
  }

  /// <summary>
  /// The TimeSignature is wrapped with ownership true, so that wrapper's own Dispose or finalizer
  /// is responsible for the native result.
  /// </summary>
  public virtual TimeSignature GetTimeSignatureAtTick(int tick) {
    TimeSignature ret = new TimeSignature(DaldalinAudioPluginPINVOKE.CSharp_SongMapBeatSource_GetTimeSignatureAtTick(swigCPtr, tick), true);
    return ret;
  }

  public virtual float GetTempoBPM(int tick) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_SongMapBeatSource_GetTempoBPM(swigCPtr, tick);
    return ret;
  }

}

}
