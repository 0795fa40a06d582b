/*
 * Lets managed code control a native Mogg music generator. Every method forwards to a
 * DaldalinAudioPluginPINVOKE entry point with the stored handle and returns the native value
 * unchanged. The constructor gives the MusicGenerator base an upcast pointer and keeps the derived
 * pointer here. Beyond the base playback and gain calls, it exposes song structure (sections,
 * measures, ticks, count-in), per-track mute, dB and gain, sync to another generator, and smoothed
 * elapsed positions. Dispose deletes the native object only when the wrapper owns it, and
 * MoggMusicGeneratorManager.AllocateGenerator hands out wrappers that do not.
 */
namespace Daldalin.Audio {

using System;
using System.Runtime.InteropServices;

public class MoggMusicGenerator : MusicGenerator {
  private HandleRef swigCPtr;

  /// <summary>
  /// The pointer is converted to the base type before the base constructor gets it, so base-class
  /// calls see a pointer of the type they expect. cMemoryOwn sets whether Dispose deletes the
  /// native object.
  /// </summary>
  internal MoggMusicGenerator(IntPtr cPtr, bool cMemoryOwn) : base(DaldalinAudioPluginPINVOKE.CSharp_MoggMusicGeneratorUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(MoggMusicGenerator obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only when Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~MoggMusicGenerator() {
    Dispose();
  }

  public override void Dispose() {
    // The inherited ownership flag is cleared before the native delete, so a repeated Dispose
    // never deletes twice. The handle is zeroed in every case, so later calls pass a zero pointer.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        DaldalinAudioPluginPINVOKE.CSharp_delete_MoggMusicGenerator(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool ReadyToPlay() {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_MoggMusicGenerator_ReadyToPlay(swigCPtr);
    return ret;
  }

  public override float GetElapsedMs() {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_MoggMusicGenerator_GetElapsedMs(swigCPtr);
    return ret;
  }

  public override float GetTimelineMs() {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_MoggMusicGenerator_GetTimelineMs(swigCPtr);
    return ret;
  }

  public override void SeekToMs(float positionMs) {
    DaldalinAudioPluginPINVOKE.CSharp_MoggMusicGenerator_SeekToMs(swigCPtr, positionMs);
  }

  /// <summary>
  /// The PostFadeOption value is passed to native code as its int. The two shorter overloads use
  /// their own native entry points.
  /// </summary>
  public override void SetGain(float gain, float ramp_seconds, AudioGenerator.PostFadeOption option) {
    DaldalinAudioPluginPINVOKE.CSharp_MoggMusicGenerator_SetGain__SWIG_0(swigCPtr, gain, ramp_seconds, (int)option);
  }

  public override void SetGain(float gain, float ramp_seconds) {
    DaldalinAudioPluginPINVOKE.CSharp_MoggMusicGenerator_SetGain__SWIG_1(swigCPtr, gain, ramp_seconds);
  }

  public override void SetGain(float gain) {
    DaldalinAudioPluginPINVOKE.CSharp_MoggMusicGenerator_SetGain__SWIG_2(swigCPtr, gain);
  }

  public override float GetGain() {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_MoggMusicGenerator_GetGain(swigCPtr);
    return ret;
  }

  public override void SetMute(bool mute) {
    DaldalinAudioPluginPINVOKE.CSharp_MoggMusicGenerator_SetMute(swigCPtr, mute);
  }

  public override bool GetMute() {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_MoggMusicGenerator_GetMute(swigCPtr);
    return ret;
  }

  public override void SetParameter(string parameter, float value) {
    DaldalinAudioPluginPINVOKE.CSharp_MoggMusicGenerator_SetParameter(swigCPtr, parameter, value);
  }

  public override int GetNumSections() {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_MoggMusicGenerator_GetNumSections(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Section and tick arguments are not range-checked here, so out-of-range values go straight to
  /// native code. The native string result comes back as a managed string.
  /// </summary>
  public override string GetSectionName(int sectionIndex) {
    string ret = DaldalinAudioPluginPINVOKE.CSharp_MoggMusicGenerator_GetSectionName(swigCPtr, sectionIndex);
    return ret;
  }

  public override string GetSectionNameAtTick(int tick) {
    string ret = DaldalinAudioPluginPINVOKE.CSharp_MoggMusicGenerator_GetSectionNameAtTick(swigCPtr, tick);
    return ret;
  }

  public override int GetSectionIndexAtTick(int tick) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_MoggMusicGenerator_GetSectionIndexAtTick(swigCPtr, tick);
    return ret;
  }

  public override int FindSectionIndex(string name) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_MoggMusicGenerator_FindSectionIndex(swigCPtr, name);
    return ret;
  }

  public override int GetLengthMeasures() {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_MoggMusicGenerator_GetLengthMeasures(swigCPtr);
    return ret;
  }

  public override int GetLengthTicks() {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_MoggMusicGenerator_GetLengthTicks(swigCPtr);
    return ret;
  }

  public override int GetCountInMeasures() {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_MoggMusicGenerator_GetCountInMeasures(swigCPtr);
    return ret;
  }

  public override int GetCountInTicks() {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_MoggMusicGenerator_GetCountInTicks(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Passes the sample count, sample rate and slice position through unchanged. It is virtual, so a
  /// subclass override replaces the native call.
  /// </summary>
  public virtual bool _PrepareToMakeSamples(int numSamples, float sampleRateHz, int sliceIndex, int subslice, bool lastSubslice) {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_MoggMusicGenerator__PrepareToMakeSamples(swigCPtr, numSamples, sampleRateHz, sliceIndex, subslice, lastSubslice);
    return ret;
  }

  public void Reset() {
    DaldalinAudioPluginPINVOKE.CSharp_MoggMusicGenerator_Reset(swigCPtr);
  }

  public bool IsReady() {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_MoggMusicGenerator_IsReady(swigCPtr);
    return ret;
  }

  public override int GetNumTracks() {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_MoggMusicGenerator_GetNumTracks(swigCPtr);
    return ret;
  }

  public int GetNumChannels() {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_MoggMusicGenerator_GetNumChannels(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Per-track calls here take an int index, unlike the sbyte track used by MoggGenerator. Levels
  /// can be set in dB or as gain, each with or without a time in seconds, and each form has its own
  /// native entry point.
  /// </summary>
  public override void SetTrackMute(int index, bool muted) {
    DaldalinAudioPluginPINVOKE.CSharp_MoggMusicGenerator_SetTrackMute(swigCPtr, index, muted);
  }

  public override bool GetTrackMute(int index) {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_MoggMusicGenerator_GetTrackMute(swigCPtr, index);
    return ret;
  }

  public override void SetTrackDb(int index, float dB, float sec) {
    DaldalinAudioPluginPINVOKE.CSharp_MoggMusicGenerator_SetTrackDb__SWIG_0(swigCPtr, index, dB, sec);
  }

  public override void SetTrackDb(int index, float dB) {
    DaldalinAudioPluginPINVOKE.CSharp_MoggMusicGenerator_SetTrackDb__SWIG_1(swigCPtr, index, dB);
  }

  public override float GetTrackDb(int index) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_MoggMusicGenerator_GetTrackDb(swigCPtr, index);
    return ret;
  }

  public override void SetTrackGain(int index, float gain, float sec) {
    DaldalinAudioPluginPINVOKE.CSharp_MoggMusicGenerator_SetTrackGain__SWIG_0(swigCPtr, index, gain, sec);
  }

  public override void SetTrackGain(int index, float gain) {
    DaldalinAudioPluginPINVOKE.CSharp_MoggMusicGenerator_SetTrackGain__SWIG_1(swigCPtr, index, gain);
  }

  public override float GetTrackGain(int index) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_MoggMusicGenerator_GetTrackGain(swigCPtr, index);
    return ret;
  }

  /// <summary>
  /// A null gen or args goes through getCPtr as a zero pointer. If the native call queued an
  /// exception, it is thrown instead of the bool being returned.
  /// </summary>
  public override bool SetSyncMaster(MusicGenerator gen, PlayMusicArgs args) {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_MoggMusicGenerator_SetSyncMaster(swigCPtr, MusicGenerator.getCPtr(gen), PlayMusicArgs.getCPtr(args));
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void SetSpeed(float speed) {
    DaldalinAudioPluginPINVOKE.CSharp_MoggMusicGenerator_SetSpeed(swigCPtr, speed);
  }

  public override float GetSpeed() {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_MoggMusicGenerator_GetSpeed(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The smoothed content and song positions are each available in milliseconds and in ticks. Each
  /// getter reads its value from native code in a separate call.
  /// </summary>
  public float GetSmoothedElapsedContentMs() {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_MoggMusicGenerator_GetSmoothedElapsedContentMs(swigCPtr);
    return ret;
  }

  public int GetSmoothedElapsedContentTick() {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_MoggMusicGenerator_GetSmoothedElapsedContentTick(swigCPtr);
    return ret;
  }

  public float GetSmoothedElapsedSongMs() {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_MoggMusicGenerator_GetSmoothedElapsedSongMs(swigCPtr);
    return ret;
  }

  public int GetSmoothedElapsedSongTick() {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_MoggMusicGenerator_GetSmoothedElapsedSongTick(swigCPtr);
    return ret;
  }
}

}
