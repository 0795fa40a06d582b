/*
 * Wraps a native timeline generator as a MusicGenerator subclass. The base is built from an upcast
 * pointer, while this class keeps the original pointer for its own entry points. Its overrides
 * send playback, timing, length and sync calls to timeline-specific native functions. The extra
 * members set or read bar count, tempo and time signature, the reads going through ref arguments.
 */
namespace Daldalin.Audio {
using System;
using System.Runtime.InteropServices;

public class MusicTimelineGenerator : MusicGenerator {
  /// <summary>
  /// Pointer typed for this class, kept apart from the base's upcast pointer; each class passes its
  /// own pointer to its own entry points.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base constructor receives the upcast pointer and the ownership flag; the original pointer
  /// is stored here only after that constructor returns.
  /// </summary>
  internal MusicTimelineGenerator(IntPtr cPtr, bool cMemoryOwn) : base(DaldalinAudioPluginPINVOKE.CSharp_MusicTimelineGeneratorUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(MusicTimelineGenerator obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~MusicTimelineGenerator() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // swigCMemOwn is the inherited flag; clearing it here, before base.Dispose runs, means the
      // base sees the flag already false and the delete goes only through this class's pointer.
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        DaldalinAudioPluginPINVOKE.CSharp_delete_MusicTimelineGenerator(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      // base.Dispose runs inside the same lock, after this class's handle has been zeroed.
      base.Dispose();
    }
  }

  public override bool ReadyToPlay() {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_MusicTimelineGenerator_ReadyToPlay(swigCPtr);
    return ret;
  }

  public override float GetElapsedMs() {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_MusicTimelineGenerator_GetElapsedMs(swigCPtr);
    return ret;
  }

  public override float GetTimelineMs() {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_MusicTimelineGenerator_GetTimelineMs(swigCPtr);
    return ret;
  }

  public override void SeekToMs(float positionMs) {
    DaldalinAudioPluginPINVOKE.CSharp_MusicTimelineGenerator_SeekToMs(swigCPtr, positionMs);
  }

  public override void SetParameter(string parameter, float value) {
    DaldalinAudioPluginPINVOKE.CSharp_MusicTimelineGenerator_SetParameter(swigCPtr, parameter, value);
  }

  public override int GetLengthMeasures() {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_MusicTimelineGenerator_GetLengthMeasures(swigCPtr);
    return ret;
  }

  public override int GetLengthTicks() {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_MusicTimelineGenerator_GetLengthTicks(swigCPtr);
    return ret;
  }

  public override int GetCountInMeasures() {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_MusicTimelineGenerator_GetCountInMeasures(swigCPtr);
    return ret;
  }

  public override int GetCountInTicks() {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_MusicTimelineGenerator_GetCountInTicks(swigCPtr);
    return ret;
  }

  public override bool SetSyncMaster(MusicGenerator gen, PlayMusicArgs args) {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_MusicTimelineGenerator_SetSyncMaster(swigCPtr, MusicGenerator.getCPtr(gen), PlayMusicArgs.getCPtr(args));
    // A pending native error is rethrown after the call, replacing the bool result.
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetLengthTimeSigAndTempo(int bars, float bpm, int num, int denom) {
    DaldalinAudioPluginPINVOKE.CSharp_MusicTimelineGenerator_SetLengthTimeSigAndTempo__SWIG_0(swigCPtr, bars, bpm, num, denom);
  }

  /// <summary>
  /// The shorter overloads drop denom, then num, and each calls its own native entry point.
  /// </summary>
  public void SetLengthTimeSigAndTempo(int bars, float bpm, int num) {
    DaldalinAudioPluginPINVOKE.CSharp_MusicTimelineGenerator_SetLengthTimeSigAndTempo__SWIG_1(swigCPtr, bars, bpm, num);
  }

  public void SetLengthTimeSigAndTempo(int bars, float bpm) {
    DaldalinAudioPluginPINVOKE.CSharp_MusicTimelineGenerator_SetLengthTimeSigAndTempo__SWIG_2(swigCPtr, bars, bpm);
  }

  /// <summary>
  /// All four parameters are ref, so the caller must initialize them before the native call
  /// receives their addresses.
  /// </summary>
  public void GetLengthTimeSigAndTempo(ref int bars, ref float bpm, ref int num, ref int denom) {
    DaldalinAudioPluginPINVOKE.CSharp_MusicTimelineGenerator_GetLengthTimeSigAndTempo(swigCPtr, ref bars, ref bpm, ref num, ref denom);
  }

}

}
