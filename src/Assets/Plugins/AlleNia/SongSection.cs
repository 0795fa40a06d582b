/*
 * Wraps a native song-section object in a managed handle and hands every query to a
 * DaldalinAudioPluginPINVOKE entry point, so each result is computed natively. The public
 * constructors create a native section that the wrapper owns. The internal constructor wraps a
 * pointer obtained elsewhere and takes an explicit ownership flag. Other wrappers pass a section
 * into native calls through getCPtr. Dispose, or the finalizer, frees the native object only when
 * the wrapper owns it, and afterwards the stored handle is zero.
 */
namespace Daldalin.Audio {

using System;
using System.Runtime.InteropServices;

public class SongSection : IDisposable {
  /// <summary>
  /// Pairs the native pointer with this wrapper. HandleRef keeps the wrapper from being collected
  /// while a native call that uses it is still running.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native object. Views returned by other wrappers' getters are
  /// created with false, so disposing them never frees memory they do not own.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Used by other wrappers to adopt a native pointer they already hold; cMemoryOwn decides whether
  /// this wrapper must free it.
  /// </summary>
  internal SongSection(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Each public constructor calls its own native entry point, picked by C# overload resolution
  /// from the argument count, and passes true so the new wrapper owns the section. Only this
  /// overload takes a parent, passed by its handle; a null parent becomes a zero handle through
  /// BeatSource.getCPtr.
  /// </summary>
  public SongSection(BeatSource parent, String name, int offset_ticks, int duration_ticks) : this(DaldalinAudioPluginPINVOKE.CSharp_new_SongSection__SWIG_0(BeatSource.getCPtr(parent), name, offset_ticks, duration_ticks), true) {
  }

  public SongSection(String name, int offset_ticks, int duration_ticks) : this(DaldalinAudioPluginPINVOKE.CSharp_new_SongSection__SWIG_1(name, offset_ticks, duration_ticks), true) {
  }

  public SongSection(String name, int offset_ticks) : this(DaldalinAudioPluginPINVOKE.CSharp_new_SongSection__SWIG_2(name, offset_ticks), true) {
  }

  internal static HandleRef getCPtr(SongSection obj) {
    // A null wrapper maps to a zero handle, so native functions that take a section receive a null
    // pointer instead of this method throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~SongSection() {
    Dispose();
  }

  public virtual void Dispose() {
    // Example: on an owned, live handle the first call clears swigCMemOwn, deletes the native
    // section and zeroes the handle. A second call then finds a zero handle and only resets it
    // again, so the delete is not repeated.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        DaldalinAudioPluginPINVOKE.CSharp_delete_SongSection(swigCPtr);
      }
      // Zeroed even for non-owned views, so a disposed view no longer points at the native object.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// This int overload is non-virtual. TickToMs(5) binds here, while TickToMs(5f) binds to the
  /// virtual float overload further down, which calls a different native entry point.
  /// </summary>
  public float TickToMs(int tick) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_SongSection_TickToMs__SWIG_0_0(swigCPtr, tick);
    return ret;
  }

  public float TickToBeat(int tick) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_SongSection_TickToBeat__SWIG_0_0(swigCPtr, tick);
    return ret;
  }

  public void SetDuration(int ticks) {
    DaldalinAudioPluginPINVOKE.CSharp_SongSection_SetDuration(swigCPtr, ticks);
  }

  /// <summary>
  /// Returns null when the native pointer is zero. Otherwise it returns a non-owning view, so
  /// disposing it leaves the native source alive.
  /// </summary>
  public BeatSource GetBeatSource() {
    IntPtr cPtr = DaldalinAudioPluginPINVOKE.CSharp_SongSection_GetBeatSource(swigCPtr);
    BeatSource ret = (cPtr == IntPtr.Zero) ? null : new BeatSource(cPtr, false);
    return ret;
  }

  public String GetName() {
    string ret = DaldalinAudioPluginPINVOKE.CSharp_SongSection_GetName(swigCPtr);
    return ret;
  }

  public BeatSourceOffset GetOffset() {
    // Created with ownership false, so disposing the returned offset frees nothing natively;
    // GetDuration follows the same rule.
    BeatSourceOffset ret = new BeatSourceOffset(DaldalinAudioPluginPINVOKE.CSharp_SongSection_GetOffset(swigCPtr), false);
    return ret;
  }

  public float GetOffsetMs() {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_SongSection_GetOffsetMs(swigCPtr);
    return ret;
  }

  public float GetEndMs() {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_SongSection_GetEndMs(swigCPtr);
    return ret;
  }

  public float GetOffsetBeats() {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_SongSection_GetOffsetBeats(swigCPtr);
    return ret;
  }

  public int GetOffsetTicks() {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_SongSection_GetOffsetTicks(swigCPtr);
    return ret;
  }

  public int GetEndTick() {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_SongSection_GetEndTick(swigCPtr);
    return ret;
  }

  public BeatSourceOffset GetDuration() {
    BeatSourceOffset ret = new BeatSourceOffset(DaldalinAudioPluginPINVOKE.CSharp_SongSection_GetDuration(swigCPtr), false);
    return ret;
  }

  public bool HasDuration() {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_SongSection_HasDuration(swigCPtr);
    return ret;
  }

  public bool IsInRange(float tick) {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_SongSection_IsInRange(swigCPtr, tick);
    return ret;
  }

  /// <summary>
  /// The float and int overloads call separate native entry points; an int argument picks the int
  /// version and gets an int back.
  /// </summary>
  public float ToBeatSourceTick(float tick) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_SongSection_ToBeatSourceTick__SWIG_0(swigCPtr, tick);
    return ret;
  }

  public int ToBeatSourceTick(int tick) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_SongSection_ToBeatSourceTick__SWIG_1(swigCPtr, tick);
    return ret;
  }

  public float ToBeatSourceMs(float ms) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_SongSection_ToBeatSourceMs(swigCPtr, ms);
    return ret;
  }

  public float FromBeatSourceTick(float tick) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_SongSection_FromBeatSourceTick__SWIG_0(swigCPtr, tick);
    return ret;
  }

  public int FromBeatSourceTick(int tick) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_SongSection_FromBeatSourceTick__SWIG_1(swigCPtr, tick);
    return ret;
  }

  public float FromBeatSourceMs(float ms) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_SongSection_FromBeatSourceMs(swigCPtr, ms);
    return ret;
  }

  public virtual float TickToMs(float tick) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_SongSection_TickToMs__SWIG_1(swigCPtr, tick);
    return ret;
  }

  public virtual float MsToTick(float ms) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_SongSection_MsToTick(swigCPtr, ms);
    return ret;
  }

  public virtual float TickToBeat(float tick) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_SongSection_TickToBeat__SWIG_1(swigCPtr, tick);
    return ret;
  }

  public virtual float BeatToTick(float beat) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_SongSection_BeatToTick(swigCPtr, beat);
    return ret;
  }

  /// <summary>
  /// The outputs are passed by ref so the native call can write measure, beat and tick back into
  /// the caller's variables. C# requires each of them to be assigned before the call.
  /// </summary>
  public virtual void TickToMBT(int iTick, ref int oMeasure, ref int oBeat, ref int oTick) {
    DaldalinAudioPluginPINVOKE.CSharp_SongSection_TickToMBT(swigCPtr, iTick, ref oMeasure, ref oBeat, ref oTick);
  }

  public virtual int MBTToTick(int measure, int beat, int tick) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_SongSection_MBTToTick(swigCPtr, measure, beat, tick);
    return ret;
  }

  public virtual TimeSignature GetTimeSignatureAtTick(int tick) {
    // Unlike the offset getters, this wrapper is created with ownership true, so disposing or
    // finalizing it frees the returned native time signature.
    TimeSignature ret = new TimeSignature(DaldalinAudioPluginPINVOKE.CSharp_SongSection_GetTimeSignatureAtTick(swigCPtr, tick), true);
    return ret;
  }

  public virtual float GetTempoBPM(int tick) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_SongSection_GetTempoBPM(swigCPtr, tick);
    return ret;
  }

}

}
