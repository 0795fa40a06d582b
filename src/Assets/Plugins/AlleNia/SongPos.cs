/*
 * Holds a song position expressed both as elapsed seconds, beats and ticks and as phrase, measure,
 * beat and tick, all stored natively and read through getters. The constructors build an owned
 * native position from nothing, from seconds with a tempo and beats per measure, or from seconds
 * or ticks with a TimeConversion. Set, AddOffset, SetPhrase and RecalculateMeasureNumber change
 * the position in place, and LessThan orders two positions.
 */
namespace Daldalin.Audio {

using System;
using System.Runtime.InteropServices;

public class SongPos : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SongPos(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public SongPos() : this(DaldalinAudioPluginPINVOKE.CSharp_new_SongPos__SWIG_0(), true) {
  }

  /// <summary>
  /// Each public constructor passes ownership true, so this wrapper's Dispose or finalizer deletes
  /// the native position.
  /// </summary>
  public SongPos(float elapsedSeconds, float beatsPerMinute, int beatsPerMeasure) : this(DaldalinAudioPluginPINVOKE.CSharp_new_SongPos__SWIG_1(elapsedSeconds, beatsPerMinute, beatsPerMeasure), true) {
  }

  public SongPos(float elapsedSeconds, TimeConversion timeConv) : this(DaldalinAudioPluginPINVOKE.CSharp_new_SongPos__SWIG_2(elapsedSeconds, TimeConversion.getCPtr(timeConv)), true) {
  }

  /// <summary>
  /// Differs from the seconds form only by the int parameter type: passing 2 selects ticks, while
  /// 2f selects seconds.
  /// </summary>
  public SongPos(int timelineTicks, TimeConversion timeConv) : this(DaldalinAudioPluginPINVOKE.CSharp_new_SongPos__SWIG_3(timelineTicks, TimeConversion.getCPtr(timeConv)), true) {
  }

  internal static HandleRef getCPtr(SongPos obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SongPos() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        DaldalinAudioPluginPINVOKE.CSharp_delete_SongPos(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public void RecalculateMeasureNumber(int measuresPerPhrase) {
    DaldalinAudioPluginPINVOKE.CSharp_SongPos_RecalculateMeasureNumber(swigCPtr, measuresPerPhrase);
  }

  public void SetPhrase(int phrase) {
    DaldalinAudioPluginPINVOKE.CSharp_SongPos_SetPhrase(swigCPtr, phrase);
  }

  /// <summary>
  /// Takes one amount per unit (seconds, ticks, beats, measures and phrases) in a single native
  /// call.
  /// </summary>
  public void AddOffset(float seconds, int ticks, float beats, int measures, int phrases) {
    DaldalinAudioPluginPINVOKE.CSharp_SongPos_AddOffset(swigCPtr, seconds, ticks, beats, measures, phrases);
  }

  /// <summary>
  /// Sets the elapsed values and the phrase, measure, beat and tick together in one native call.
  /// </summary>
  public void Set(float elapsedSeconds, float elapsedBeats, int elapsedTicks, int phrase, int measure, int beat, int tick) {
    DaldalinAudioPluginPINVOKE.CSharp_SongPos_Set(swigCPtr, elapsedSeconds, elapsedBeats, elapsedTicks, phrase, measure, beat, tick);
  }

  public int GetElapsedTicks() {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_SongPos_GetElapsedTicks(swigCPtr);
    return ret;
  }

  public float GetElapsedSeconds() {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_SongPos_GetElapsedSeconds(swigCPtr);
    return ret;
  }

  public float GetElapsedBeats() {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_SongPos_GetElapsedBeats(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Although it is a property, it reads from the native object through this instance's handle on
  /// every access instead of returning a cached constant.
  /// </summary>
  public double kElapsedBeatPrecision {
    get {
      double ret = DaldalinAudioPluginPINVOKE.CSharp_SongPos_kElapsedBeatPrecision_get(swigCPtr);
      return ret;
    } 
  }

  public float GetElapsedBeatsRounded() {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_SongPos_GetElapsedBeatsRounded(swigCPtr);
    return ret;
  }

  public int GetPhrase() {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_SongPos_GetPhrase(swigCPtr);
    return ret;
  }

  public int GetMeasure() {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_SongPos_GetMeasure(swigCPtr);
    return ret;
  }

  public int GetBeat() {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_SongPos_GetBeat(swigCPtr);
    return ret;
  }

  public int GetTick() {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_SongPos_GetTick(swigCPtr);
    return ret;
  }

  public string GetMBTString() {
    string ret = DaldalinAudioPluginPINVOKE.CSharp_SongPos_GetMBTString(swigCPtr);
    return ret;
  }

  /// <summary>
  /// A null rhs is sent as a null pointer, and an exception recorded by the native side is rethrown
  /// here before the result is returned.
  /// </summary>
  public bool LessThan(SongPos rhs) {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_SongPos_LessThan(swigCPtr, SongPos.getCPtr(rhs));
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
