/*
 * Lets managed code control a native Mogg generator: every method forwards to a
 * DaldalinAudioPluginPINVOKE entry point with the stored handle and returns the native result
 * unchanged. The constructor gives the base class an upcast pointer and keeps the derived pointer
 * here, so base members and these overrides each reach the same native object through a pointer of
 * their own type. Dispose deletes the native object only when the wrapper owns it. Generators from
 * MoggGeneratorManager.AllocateGenerator are wrapped without ownership, so disposing them leaves
 * the native object alone.
 */
namespace Daldalin.Audio {

using System;
using System.Runtime.InteropServices;

public class MoggGenerator : AudioGenerator {
  /// <summary>
  /// Handle to the native object as this derived type, separate from the base wrapper's handle.
  /// Wrapping it in a HandleRef with this as the owner keeps the wrapper from being collected while
  /// a native call that uses it is still running.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The pointer is converted to the base type before it reaches the base constructor, so
  /// base-class calls get a pointer of the type they expect. cMemoryOwn decides whether Dispose
  /// deletes the native object.
  /// </summary>
  internal MoggGenerator(IntPtr cPtr, bool cMemoryOwn) : base(DaldalinAudioPluginPINVOKE.CSharp_MoggGeneratorUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers pass this object to native calls; a null wrapper becomes a zero handle
  /// instead of throwing NullReferenceException.
  /// </summary>
  internal static HandleRef getCPtr(MoggGenerator obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only when Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~MoggGenerator() {
    Dispose();
  }

  public override void Dispose() {
    // The ownership flag is declared in the base class. It is cleared before the native delete, so
    // a second Dispose finds it false and does not delete again. The handle is zeroed either way,
    // so any later method call passes a zero pointer.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        DaldalinAudioPluginPINVOKE.CSharp_delete_MoggGenerator(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public virtual void Init(AudioGeneratorManager manager, int index) {
    DaldalinAudioPluginPINVOKE.CSharp_MoggGenerator_Init(swigCPtr, AudioGeneratorManager.getCPtr(manager), index);
  }

  public override void Pause() {
    DaldalinAudioPluginPINVOKE.CSharp_MoggGenerator_Pause(swigCPtr);
  }

  public override void Continue() {
    DaldalinAudioPluginPINVOKE.CSharp_MoggGenerator_Continue(swigCPtr);
  }

  public override void Stop() {
    DaldalinAudioPluginPINVOKE.CSharp_MoggGenerator_Stop(swigCPtr);
  }

  public override void Kill() {
    DaldalinAudioPluginPINVOKE.CSharp_MoggGenerator_Kill(swigCPtr);
  }

  public override float GetElapsedMs() {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_MoggGenerator_GetElapsedMs(swigCPtr);
    return ret;
  }

  public override float GetTimelineMs() {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_MoggGenerator_GetTimelineMs(swigCPtr);
    return ret;
  }

  public override void SeekToMs(float positionMs) {
    DaldalinAudioPluginPINVOKE.CSharp_MoggGenerator_SeekToMs(swigCPtr, positionMs);
  }

  /// <summary>
  /// The PostFadeOption value crosses to native code as its int. The shorter overloads call their
  /// own native entry points and do not fill in defaults here.
  /// </summary>
  public override void SetGain(float gain, float ramp_seconds, AudioGenerator.PostFadeOption option) {
    DaldalinAudioPluginPINVOKE.CSharp_MoggGenerator_SetGain__SWIG_0(swigCPtr, gain, ramp_seconds, (int)option);
  }

  public override void SetGain(float gain, float ramp_seconds) {
    DaldalinAudioPluginPINVOKE.CSharp_MoggGenerator_SetGain__SWIG_1(swigCPtr, gain, ramp_seconds);
  }

  public override void SetGain(float gain) {
    DaldalinAudioPluginPINVOKE.CSharp_MoggGenerator_SetGain__SWIG_2(swigCPtr, gain);
  }

  public override float GetGain() {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_MoggGenerator_GetGain(swigCPtr);
    return ret;
  }

  public override void SetMute(bool mute) {
    DaldalinAudioPluginPINVOKE.CSharp_MoggGenerator_SetMute(swigCPtr, mute);
  }

  public override bool GetMute() {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_MoggGenerator_GetMute(swigCPtr);
    return ret;
  }

  public override void SetParameter(string parameter, float value) {
    DaldalinAudioPluginPINVOKE.CSharp_MoggGenerator_SetParameter(swigCPtr, parameter, value);
  }

  public bool SetLoopInMs(float startMs, float endMs, bool oneTime) {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_MoggGenerator_SetLoopInMs(swigCPtr, startMs, endMs, oneTime);
    return ret;
  }

  /// <summary>
  /// Both arguments are ref, so the caller must initialise them before the call. The native call
  /// receives them by reference to report the loop bounds.
  /// </summary>
  public void GetLoopInMs(ref float startMs, ref float endMs) {
    DaldalinAudioPluginPINVOKE.CSharp_MoggGenerator_GetLoopInMs(swigCPtr, ref startMs, ref endMs);
  }

  public void ClearLoop() {
    DaldalinAudioPluginPINVOKE.CSharp_MoggGenerator_ClearLoop(swigCPtr);
  }

  public bool IsReady() {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_MoggGenerator_IsReady(swigCPtr);
    return ret;
  }

  public float GetTimelineBufferedMs() {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_MoggGenerator_GetTimelineBufferedMs(swigCPtr);
    return ret;
  }

  public float GetSmoothedElapsedMs() {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_MoggGenerator_GetSmoothedElapsedMs(swigCPtr);
    return ret;
  }

  public void SetSpeed(float speed) {
    DaldalinAudioPluginPINVOKE.CSharp_MoggGenerator_SetSpeed(swigCPtr, speed);
  }

  public float GetSpeed() {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_MoggGenerator_GetSpeed(swigCPtr);
    return ret;
  }

  public int GetNumTracks() {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_MoggGenerator_GetNumTracks(swigCPtr);
    return ret;
  }

  public int GetNumChannels() {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_MoggGenerator_GetNumChannels(swigCPtr);
    return ret;
  }

  /// <summary>
  /// track is an sbyte, so only indices from -128 to 127 can be passed. The overloads without it
  /// call separate native entry points.
  /// </summary>
  public void SetTrackVolume(float vol, float seconds, sbyte track) {
    DaldalinAudioPluginPINVOKE.CSharp_MoggGenerator_SetTrackVolume__SWIG_0(swigCPtr, vol, seconds, track);
  }

  public void SetTrackVolume(float vol, float seconds) {
    DaldalinAudioPluginPINVOKE.CSharp_MoggGenerator_SetTrackVolume__SWIG_1(swigCPtr, vol, seconds);
  }

  public void SetTrackVolume(float vol) {
    DaldalinAudioPluginPINVOKE.CSharp_MoggGenerator_SetTrackVolume__SWIG_2(swigCPtr, vol);
  }

  public float GetTrackVolume(sbyte track) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_MoggGenerator_GetTrackVolume__SWIG_0(swigCPtr, track);
    return ret;
  }

  public float GetTrackVolume() {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_MoggGenerator_GetTrackVolume__SWIG_1(swigCPtr);
    return ret;
  }

  public void SetTrackGain(float gain, float seconds, sbyte track) {
    DaldalinAudioPluginPINVOKE.CSharp_MoggGenerator_SetTrackGain__SWIG_0(swigCPtr, gain, seconds, track);
  }

  public void SetTrackGain(float gain, float seconds) {
    DaldalinAudioPluginPINVOKE.CSharp_MoggGenerator_SetTrackGain__SWIG_1(swigCPtr, gain, seconds);
  }

  public void SetTrackGain(float gain) {
    DaldalinAudioPluginPINVOKE.CSharp_MoggGenerator_SetTrackGain__SWIG_2(swigCPtr, gain);
  }

  public float GetTrackGain(sbyte track) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_MoggGenerator_GetTrackGain__SWIG_0(swigCPtr, track);
    return ret;
  }

  public float GetTrackGain() {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_MoggGenerator_GetTrackGain__SWIG_1(swigCPtr);
    return ret;
  }

  public void SetTrackMute(bool mute, sbyte track) {
    DaldalinAudioPluginPINVOKE.CSharp_MoggGenerator_SetTrackMute__SWIG_0(swigCPtr, mute, track);
  }

  public void SetTrackMute(bool mute) {
    DaldalinAudioPluginPINVOKE.CSharp_MoggGenerator_SetTrackMute__SWIG_1(swigCPtr, mute);
  }

  public bool GetTrackMute(sbyte track) {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_MoggGenerator_GetTrackMute__SWIG_0(swigCPtr, track);
    return ret;
  }

  public bool GetTrackMute() {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_MoggGenerator_GetTrackMute__SWIG_1(swigCPtr);
    return ret;
  }
}

}
