/*
 * Wraps a native history of song sections that is built from a parent beat source, and sends every
 * call through DaldalinAudioPluginPINVOKE. Callers fill it with Append, empty it with Clear, and
 * then look up a section offset by index, tick, milliseconds, beat or measure. Other calls convert
 * positions between history, section and beat-source terms. The lookups return non-owning
 * SongSectionOffset views or null. The current offset, current duration and total duration come
 * back as owned BeatSourceOffset wrappers. The wrapper owns the native history it creates and
 * frees it in Dispose or the finalizer.
 */
namespace Daldalin.Audio {

using System;
using System.Runtime.InteropServices;

public class SongSectionHistory : IDisposable {
  /// <summary>
  /// Pairs the native history pointer with this wrapper so the wrapper stays reachable during
  /// native calls.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Decides whether Dispose deletes the native history; it is false for wrappers built from
  /// pointers that are owned elsewhere.
  /// </summary>
  protected bool swigCMemOwn;

  internal SongSectionHistory(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Always creates an owned native history. A null parent reaches the native constructor as a zero
  /// pointer through BeatSource.getCPtr.
  /// </summary>
  public SongSectionHistory(BeatSource parent) : this(DaldalinAudioPluginPINVOKE.CSharp_new_SongSectionHistory(BeatSource.getCPtr(parent)), true) {
  }

  /// <summary>
  /// A null history gives a zero handle rather than an exception.
  /// </summary>
  internal static HandleRef getCPtr(SongSectionHistory obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Only reached when Dispose was skipped, since Dispose suppresses finalization.
  /// </summary>
  ~SongSectionHistory() {
    Dispose();
  }

  public virtual void Dispose() {
    // Frees the native history only when the handle is live and owned, and clears ownership first.
    // The handle is zeroed in every case, so later calls on this object pass a zero pointer to the
    // native side.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        DaldalinAudioPluginPINVOKE.CSharp_delete_SongSectionHistory(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public float TickToMs(int tick) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_SongSectionHistory_TickToMs__SWIG_0_0(swigCPtr, tick);
    return ret;
  }

  public float TickToBeat(int tick) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_SongSectionHistory_TickToBeat__SWIG_0_0(swigCPtr, tick);
    return ret;
  }

  public void Clear() {
    DaldalinAudioPluginPINVOKE.CSharp_SongSectionHistory_Clear(swigCPtr);
  }

  /// <summary>
  /// Passes only the section's handle and leaves the managed section's ownership flag unchanged. If
  /// that section owns its native object, disposing it afterwards still frees that object. A null
  /// range arrives as a zero pointer.
  /// </summary>
  public void Append(SongSection range) {
    DaldalinAudioPluginPINVOKE.CSharp_SongSectionHistory_Append(swigCPtr, SongSection.getCPtr(range));
  }

  /// <summary>
  /// A zero native pointer becomes null. Anything else is wrapped without ownership, so disposing
  /// the result frees nothing.
  /// </summary>
  public SongSectionOffset GetCurrentSectionOffset() {
    IntPtr cPtr = DaldalinAudioPluginPINVOKE.CSharp_SongSectionHistory_GetCurrentSectionOffset(swigCPtr);
    SongSectionOffset ret = (cPtr == IntPtr.Zero) ? null : new SongSectionOffset(cPtr, false);
    return ret;
  }

  public BeatSourceOffset GetCurrentOffset() {
    // Ownership is true here, so this BeatSourceOffset is freed when the wrapper is disposed or
    // finalized, unlike the non-owning offset from SongSection.GetOffset. The two duration getters
    // below follow the same rule.
    BeatSourceOffset ret = new BeatSourceOffset(DaldalinAudioPluginPINVOKE.CSharp_SongSectionHistory_GetCurrentOffset(swigCPtr), true);
    return ret;
  }

  public BeatSourceOffset GetCurrentDuration() {
    BeatSourceOffset ret = new BeatSourceOffset(DaldalinAudioPluginPINVOKE.CSharp_SongSectionHistory_GetCurrentDuration(swigCPtr), true);
    return ret;
  }

  public BeatSourceOffset GetTotalDuration() {
    BeatSourceOffset ret = new BeatSourceOffset(DaldalinAudioPluginPINVOKE.CSharp_SongSectionHistory_GetTotalDuration(swigCPtr), true);
    return ret;
  }

  public uint GetNumSections() {
    uint ret = DaldalinAudioPluginPINVOKE.CSharp_SongSectionHistory_GetNumSections(swigCPtr);
    return ret;
  }

  /// <summary>
  /// All five SectionOffsetFrom lookups share this pattern: a zero pointer yields null, so callers
  /// must check for null before use. Any other result is a view that disposing does not free.
  /// </summary>
  public SongSectionOffset SectionOffsetFromIndex(uint index) {
    IntPtr cPtr = DaldalinAudioPluginPINVOKE.CSharp_SongSectionHistory_SectionOffsetFromIndex(swigCPtr, index);
    SongSectionOffset ret = (cPtr == IntPtr.Zero) ? null : new SongSectionOffset(cPtr, false);
    return ret;
  }

  public SongSectionOffset SectionOffsetFromTick(int tick) {
    IntPtr cPtr = DaldalinAudioPluginPINVOKE.CSharp_SongSectionHistory_SectionOffsetFromTick(swigCPtr, tick);
    SongSectionOffset ret = (cPtr == IntPtr.Zero) ? null : new SongSectionOffset(cPtr, false);
    return ret;
  }

  public SongSectionOffset SectionOffsetFromMs(float ms) {
    IntPtr cPtr = DaldalinAudioPluginPINVOKE.CSharp_SongSectionHistory_SectionOffsetFromMs(swigCPtr, ms);
    SongSectionOffset ret = (cPtr == IntPtr.Zero) ? null : new SongSectionOffset(cPtr, false);
    return ret;
  }

  public SongSectionOffset SectionOffsetFromBeat(float beat) {
    IntPtr cPtr = DaldalinAudioPluginPINVOKE.CSharp_SongSectionHistory_SectionOffsetFromBeat(swigCPtr, beat);
    SongSectionOffset ret = (cPtr == IntPtr.Zero) ? null : new SongSectionOffset(cPtr, false);
    return ret;
  }

  public SongSectionOffset SectionOffsetFromMeasure(int measure) {
    IntPtr cPtr = DaldalinAudioPluginPINVOKE.CSharp_SongSectionHistory_SectionOffsetFromMeasure(swigCPtr, measure);
    SongSectionOffset ret = (cPtr == IntPtr.Zero) ? null : new SongSectionOffset(cPtr, false);
    return ret;
  }

  /// <summary>
  /// The float and int overloads reach separate native entry points; the argument type picks one,
  /// and the int version returns an int.
  /// </summary>
  public float ToSectionTick(float tick) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_SongSectionHistory_ToSectionTick__SWIG_0(swigCPtr, tick);
    return ret;
  }

  public int ToSectionTick(int tick) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_SongSectionHistory_ToSectionTick__SWIG_1(swigCPtr, tick);
    return ret;
  }

  public float ToSectionMs(float ms) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_SongSectionHistory_ToSectionMs(swigCPtr, ms);
    return ret;
  }

  public float ToBeatSourceTick(float tick) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_SongSectionHistory_ToBeatSourceTick__SWIG_0(swigCPtr, tick);
    return ret;
  }

  public int ToBeatSourceTick(int tick) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_SongSectionHistory_ToBeatSourceTick__SWIG_1(swigCPtr, tick);
    return ret;
  }

  public float ToBeatSourceMs(float ms) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_SongSectionHistory_ToBeatSourceMs(swigCPtr, ms);
    return ret;
  }

  public virtual float TickToMs(float tick) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_SongSectionHistory_TickToMs__SWIG_1(swigCPtr, tick);
    return ret;
  }

  public virtual float MsToTick(float ms) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_SongSectionHistory_MsToTick(swigCPtr, ms);
    return ret;
  }

  public virtual float TickToBeat(float tick) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_SongSectionHistory_TickToBeat__SWIG_1(swigCPtr, tick);
    return ret;
  }

  public virtual float BeatToTick(float beat) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_SongSectionHistory_BeatToTick(swigCPtr, beat);
    return ret;
  }

  /// <summary>
  /// By-ref outputs let the native call write measure, beat and tick back; C# requires them to be
  /// assigned before the call.
  /// </summary>
  public virtual void TickToMBT(int iTick, ref int oMeasure, ref int oBeat, ref int oTick) {
    DaldalinAudioPluginPINVOKE.CSharp_SongSectionHistory_TickToMBT(swigCPtr, iTick, ref oMeasure, ref oBeat, ref oTick);
  }

  public virtual int MBTToTick(int measure, int beat, int tick) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_SongSectionHistory_MBTToTick(swigCPtr, measure, beat, tick);
    return ret;
  }

  public virtual TimeSignature GetTimeSignatureAtTick(int tick) {
    // Wrapped with ownership true, so the caller's wrapper frees this time signature on Dispose or
    // finalization.
    TimeSignature ret = new TimeSignature(DaldalinAudioPluginPINVOKE.CSharp_SongSectionHistory_GetTimeSignatureAtTick(swigCPtr, tick), true);
    return ret;
  }

  public virtual float GetTempoBPM(int tick) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_SongSectionHistory_GetTempoBPM(swigCPtr, tick);
    return ret;
  }

}

}
