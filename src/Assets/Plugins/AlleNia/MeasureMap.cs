/*
 * Wraps a native measure map that converts between absolute ticks and measure/beat/tick positions
 * using a list of time-signature changes. Every member forwards the stored handle to
 * DaldalinAudioPluginPINVOKE. Ownership and Dispose follow the same rule as the other wrappers:
 * only owned wrappers delete their native object, and only once. TimeSigChange results are wrapped
 * as non-owning views into the native map.
 */
namespace Daldalin.Audio {

using System;
using System.Runtime.InteropServices;

public class MeasureMap : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal MeasureMap(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public MeasureMap() : this(DaldalinAudioPluginPINVOKE.CSharp_new_MeasureMap__SWIG_0(), true) {
  }

  /// <summary>
  /// Native-side copy of other; a pending native exception is rethrown right after the call.
  /// </summary>
  public MeasureMap(MeasureMap other) : this(DaldalinAudioPluginPINVOKE.CSharp_new_MeasureMap__SWIG_1(MeasureMap.getCPtr(other)), true) {
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
  }

  internal static HandleRef getCPtr(MeasureMap obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~MeasureMap() {
    Dispose();
  }

  /// <summary>
  /// An owned wrapper frees its native map on the first call; later calls see a zero handle and do
  /// nothing.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        DaldalinAudioPluginPINVOKE.CSharp_delete_MeasureMap(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public void Clear() {
    DaldalinAudioPluginPINVOKE.CSharp_MeasureMap_Clear(swigCPtr);
  }

  public int MeasureBeatTickToTick(int measure, int beat, int tick) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_MeasureMap_MeasureBeatTickToTick(swigCPtr, measure, beat, tick);
    return ret;
  }

  /// <summary>
  /// Fills measure, beat and tick through ref; the other overload also reports beats per measure at
  /// that tick.
  /// </summary>
  public void TickToMeasureBeatTick(int arg0, ref int oMeasure, ref int oBeat, ref int oTick) {
    DaldalinAudioPluginPINVOKE.CSharp_MeasureMap_TickToMeasureBeatTick__SWIG_0(swigCPtr, arg0, ref oMeasure, ref oBeat, ref oTick);
  }

  public void TickToMeasureBeatTick(int arg0, ref int oMeasure, ref int oBeat, ref int oTick, ref int oBeatsPerMeasure) {
    DaldalinAudioPluginPINVOKE.CSharp_MeasureMap_TickToMeasureBeatTick__SWIG_1(swigCPtr, arg0, ref oMeasure, ref oBeat, ref oTick, ref oBeatsPerMeasure);
  }

  public float TickToFractionalMeasure(int iTick) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_MeasureMap_TickToFractionalMeasure(swigCPtr, iTick);
    return ret;
  }

  public int FractionalMeasureToTick(float iMeasure) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_MeasureMap_FractionalMeasureToTick(swigCPtr, iMeasure);
    return ret;
  }

  /// <summary>
  /// Returns the native success flag; the fail argument is passed through unchanged, and the
  /// shorter overload omits it.
  /// </summary>
  public bool AddTimeSignature(int measure, int num, int denom, bool fail) {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_MeasureMap_AddTimeSignature__SWIG_0(swigCPtr, measure, num, denom, fail);
    return ret;
  }

  public bool AddTimeSignature(int measure, int num, int denom) {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_MeasureMap_AddTimeSignature__SWIG_1(swigCPtr, measure, num, denom);
    return ret;
  }

  public uint GetNumTimeSignaturePoints() {
    uint ret = DaldalinAudioPluginPINVOKE.CSharp_MeasureMap_GetNumTimeSignaturePoints(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The result does not own its native data, so it should not be used after this map is cleared or
  /// disposed.
  /// </summary>
  public TimeSigChange GetTimeSignaturePoint(uint index) {
    TimeSigChange ret = new TimeSigChange(DaldalinAudioPluginPINVOKE.CSharp_MeasureMap_GetTimeSignaturePoint(swigCPtr, index), false);
    return ret;
  }

  public TimeSigChange GetTimeSignatureAtTick(int tick) {
    TimeSigChange ret = new TimeSigChange(DaldalinAudioPluginPINVOKE.CSharp_MeasureMap_GetTimeSignatureAtTick(swigCPtr, tick), false);
    return ret;
  }

  public int GetTicksPerMeasureAtTick(int tick) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_MeasureMap_GetTicksPerMeasureAtTick(swigCPtr, tick);
    return ret;
  }

  /// <summary>
  /// Millisecond length depends on tempo too, so a TempoMap handle is passed alongside the tick.
  /// </summary>
  public float GetMsPerMeasureAtTick(int tick, TempoMap tmap) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_MeasureMap_GetMsPerMeasureAtTick(swigCPtr, tick, TempoMap.getCPtr(tmap));
    return ret;
  }

  /// <summary>
  /// An ordinary method that takes lastTick, not the destructor; the garbage collector runs
  /// ~MeasureMap instead.
  /// </summary>
  public void Finalize(int lastTick) {
    DaldalinAudioPluginPINVOKE.CSharp_MeasureMap_Finalize(swigCPtr, lastTick);
  }
}

}
