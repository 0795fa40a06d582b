/*
 * Wraps a native pairing of a SongSection with a BeatSourceOffset, and converts positions between
 * section and beat-source terms through DaldalinAudioPluginPINVOKE. It can be built empty and
 * filled later with SetSection and SetOffset, or built from both parts at once. The two-argument
 * constructor, SetOffset, Equal and NotEqual check the plugin's pending-exception slot right after
 * the native call and rethrow the exception in managed code. GetRange and GetOffset return
 * non-owning views, while GetTimeSignatureAtTick returns an owned wrapper.
 */
namespace Daldalin.Audio {

using System;
using System.Runtime.InteropServices;

public class SongSectionOffset : IDisposable {
  /// <summary>
  /// Native pointer paired with this wrapper, used as the first argument of every native call.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Whether Dispose deletes the native object; wrappers handed out by other objects' getters hold
  /// false.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing native pointer, with ownership decided by the caller.
  /// </summary>
  internal SongSectionOffset(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Creates an empty, owned native object; SetSection and SetOffset can fill it in afterwards.
  /// </summary>
  public SongSectionOffset() : this(DaldalinAudioPluginPINVOKE.CSharp_new_SongSectionOffset__SWIG_0(), true) {
  }

  /// <summary>
  /// Null arguments reach the native constructor as zero pointers. If the native side recorded an
  /// exception, it is rethrown here before the constructor returns, after this wrapper already
  /// holds the owned pointer.
  /// </summary>
  public SongSectionOffset(SongSection range, BeatSourceOffset offset) : this(DaldalinAudioPluginPINVOKE.CSharp_new_SongSectionOffset__SWIG_1(SongSection.getCPtr(range), BeatSourceOffset.getCPtr(offset)), true) {
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A null wrapper maps to a zero handle.
  /// </summary>
  internal static HandleRef getCPtr(SongSectionOffset obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SongSectionOffset() {
    Dispose();
  }

  /// <summary>
  /// Deletes the native object only when the handle is live and owned, and clears ownership first
  /// so a repeated call finds nothing to delete. The handle is zeroed in every case.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        DaldalinAudioPluginPINVOKE.CSharp_delete_SongSectionOffset(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public float TickToMs(int tick) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_SongSectionOffset_TickToMs__SWIG_0_0(swigCPtr, tick);
    return ret;
  }

  public float TickToBeat(int tick) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_SongSectionOffset_TickToBeat__SWIG_0_0(swigCPtr, tick);
    return ret;
  }

  /// <summary>
  /// Passes only the section's handle; the managed section's ownership flag is not changed, and a
  /// null range arrives as a zero pointer.
  /// </summary>
  public void SetSection(SongSection range) {
    DaldalinAudioPluginPINVOKE.CSharp_SongSectionOffset_SetSection(swigCPtr, SongSection.getCPtr(range));
  }

  public void SetOffset(BeatSourceOffset offset) {
    DaldalinAudioPluginPINVOKE.CSharp_SongSectionOffset_SetOffset(swigCPtr, BeatSourceOffset.getCPtr(offset));
    // Rethrows any exception the native setter recorded before control returns to the caller.
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Compares through the native side, not by managed reference. A null other arrives as a zero
  /// pointer, and any recorded native exception is rethrown before a result is returned.
  /// </summary>
  public bool Equal(SongSectionOffset other) {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_SongSectionOffset_Equal(swigCPtr, SongSectionOffset.getCPtr(other));
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool NotEqual(SongSectionOffset other) {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_SongSectionOffset_NotEqual(swigCPtr, SongSectionOffset.getCPtr(other));
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SongSection GetRange() {
    IntPtr cPtr = DaldalinAudioPluginPINVOKE.CSharp_SongSectionOffset_GetRange(swigCPtr);
    // A zero pointer gives null; otherwise the result is a SongSection view whose Dispose does not
    // free the native section.
    SongSection ret = (cPtr == IntPtr.Zero) ? null : new SongSection(cPtr, false);
    return ret;
  }

  public BeatSourceOffset GetOffset() {
    // Non-owning, so disposing the returned offset frees nothing natively.
    BeatSourceOffset ret = new BeatSourceOffset(DaldalinAudioPluginPINVOKE.CSharp_SongSectionOffset_GetOffset(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// The To and From conversions come in float and int pairs with separate native entry points. An
  /// int argument binds to the int version and returns an int; a float argument binds to the float
  /// version.
  /// </summary>
  public float ToSectionTick(float tick) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_SongSectionOffset_ToSectionTick__SWIG_0(swigCPtr, tick);
    return ret;
  }

  public int ToSectionTick(int tick) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_SongSectionOffset_ToSectionTick__SWIG_1(swigCPtr, tick);
    return ret;
  }

  public float ToSectionMs(float ms) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_SongSectionOffset_ToSectionMs(swigCPtr, ms);
    return ret;
  }

  public float FromSectionTick(float tick) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_SongSectionOffset_FromSectionTick__SWIG_0(swigCPtr, tick);
    return ret;
  }

  public int FromSectionTick(int tick) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_SongSectionOffset_FromSectionTick__SWIG_1(swigCPtr, tick);
    return ret;
  }

  public float FromSectionMs(float ms) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_SongSectionOffset_FromSectionMs(swigCPtr, ms);
    return ret;
  }

  public float ToBeatSourceTick(float tick) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_SongSectionOffset_ToBeatSourceTick__SWIG_0(swigCPtr, tick);
    return ret;
  }

  public int ToBeatSourceTick(int tick) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_SongSectionOffset_ToBeatSourceTick__SWIG_1(swigCPtr, tick);
    return ret;
  }

  public float ToBeatSourceMs(float ms) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_SongSectionOffset_ToBeatSourceMs(swigCPtr, ms);
    return ret;
  }

  public float FromBeatSourceTick(float tick) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_SongSectionOffset_FromBeatSourceTick__SWIG_0(swigCPtr, tick);
    return ret;
  }

  public int FromBeatSourceTick(int tick) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_SongSectionOffset_FromBeatSourceTick__SWIG_1(swigCPtr, tick);
    return ret;
  }

  public float FromBeatSourceMs(float ms) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_SongSectionOffset_FromBeatSourceMs(swigCPtr, ms);
    return ret;
  }

  public virtual float TickToMs(float tick) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_SongSectionOffset_TickToMs__SWIG_1(swigCPtr, tick);
    return ret;
  }

  public virtual float MsToTick(float ms) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_SongSectionOffset_MsToTick(swigCPtr, ms);
    return ret;
  }

  public virtual float TickToBeat(float tick) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_SongSectionOffset_TickToBeat__SWIG_1(swigCPtr, tick);
    return ret;
  }

  public virtual float BeatToTick(float beat) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_SongSectionOffset_BeatToTick(swigCPtr, beat);
    return ret;
  }

  /// <summary>
  /// By-ref outputs receive measure, beat and tick from the native call and must be assigned before
  /// it.
  /// </summary>
  public virtual void TickToMBT(int iTick, ref int oMeasure, ref int oBeat, ref int oTick) {
    DaldalinAudioPluginPINVOKE.CSharp_SongSectionOffset_TickToMBT(swigCPtr, iTick, ref oMeasure, ref oBeat, ref oTick);
  }

  public virtual int MBTToTick(int measure, int beat, int tick) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_SongSectionOffset_MBTToTick(swigCPtr, measure, beat, tick);
    return ret;
  }

  public virtual TimeSignature GetTimeSignatureAtTick(int tick) {
    // Ownership true: disposing or finalizing the returned wrapper frees this native time
    // signature.
    TimeSignature ret = new TimeSignature(DaldalinAudioPluginPINVOKE.CSharp_SongSectionOffset_GetTimeSignatureAtTick(swigCPtr, tick), true);
    return ret;
  }

  public virtual float GetTempoBPM(int tick) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_SongSectionOffset_GetTempoBPM(swigCPtr, tick);
    return ret;
  }

}

}
