/*
 * Wraps a native generator derived from FusionSampler, adding transport, position, gain, mute,
 * parameter and patch-loading calls plus the sampler's audio-thread client hooks. Because the base
 * is FusionSampler and not AudioGenerator, its transport and gain methods are declared virtual
 * rather than override. It cannot stand in for an AudioGenerator, even though its SetGain takes
 * AudioGenerator.PostFadeOption.
 */
namespace Daldalin.Audio {

using System;
using System.Runtime.InteropServices;

public class FusionGenerator : FusionSampler {
  private HandleRef swigCPtr;

  /// <summary>
  /// The FusionSampler base is built on the upcast pointer while this class keeps cPtr for its own
  /// native calls.
  /// </summary>
  internal FusionGenerator(IntPtr cPtr, bool cMemoryOwn) : base(DaldalinAudioPluginPINVOKE.CSharp_FusionGeneratorUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(FusionGenerator obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FusionGenerator() {
    Dispose();
  }

  /// <summary>
  /// Clears the shared ownership flag after the derived delete and before base.Dispose, so the base
  /// sees nothing owned.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        DaldalinAudioPluginPINVOKE.CSharp_delete_FusionGenerator(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public virtual void Pause() {
    DaldalinAudioPluginPINVOKE.CSharp_FusionGenerator_Pause(swigCPtr);
  }

  public virtual void Continue() {
    DaldalinAudioPluginPINVOKE.CSharp_FusionGenerator_Continue(swigCPtr);
  }

  public virtual void Stop() {
    DaldalinAudioPluginPINVOKE.CSharp_FusionGenerator_Stop(swigCPtr);
  }

  public virtual void Kill() {
    DaldalinAudioPluginPINVOKE.CSharp_FusionGenerator_Kill(swigCPtr);
  }

  public virtual float GetElapsedMs() {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_FusionGenerator_GetElapsedMs(swigCPtr);
    return ret;
  }

  public virtual float GetTimelineMs() {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_FusionGenerator_GetTimelineMs(swigCPtr);
    return ret;
  }

  public virtual void SeekToMs(float positionMs) {
    DaldalinAudioPluginPINVOKE.CSharp_FusionGenerator_SeekToMs(swigCPtr, positionMs);
  }

  public virtual void SetGain(float gain, float ramp_seconds, AudioGenerator.PostFadeOption option) {
    DaldalinAudioPluginPINVOKE.CSharp_FusionGenerator_SetGain__SWIG_0(swigCPtr, gain, ramp_seconds, (int)option);
  }

  public virtual void SetGain(float gain, float ramp_seconds) {
    DaldalinAudioPluginPINVOKE.CSharp_FusionGenerator_SetGain__SWIG_1(swigCPtr, gain, ramp_seconds);
  }

  public virtual void SetGain(float gain) {
    DaldalinAudioPluginPINVOKE.CSharp_FusionGenerator_SetGain__SWIG_2(swigCPtr, gain);
  }

  public virtual float GetGain() {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_FusionGenerator_GetGain(swigCPtr);
    return ret;
  }

  public virtual void SetMute(bool mute) {
    DaldalinAudioPluginPINVOKE.CSharp_FusionGenerator_SetMute(swigCPtr, mute);
  }

  public virtual bool GetMute() {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_FusionGenerator_GetMute(swigCPtr);
    return ret;
  }

  public virtual void SetParameter(string parameter, float value) {
    DaldalinAudioPluginPINVOKE.CSharp_FusionGenerator_SetParameter(swigCPtr, parameter, value);
  }

  /// <summary>
  /// The client is passed as its native handle, and null becomes a zero handle. HandleRef keeps the
  /// client reachable only for this call, and the wrapper stores no reference to it.
  /// </summary>
  public override void AddAudioThreadClient(AudioBusCallable client) {
    DaldalinAudioPluginPINVOKE.CSharp_FusionGenerator_AddAudioThreadClient(swigCPtr, AudioBusCallable.getCPtr(client));
  }

  public override void RemoveAudioThreadClient(AudioBusCallable client) {
    DaldalinAudioPluginPINVOKE.CSharp_FusionGenerator_RemoveAudioThreadClient(swigCPtr, AudioBusCallable.getCPtr(client));
  }

  /// <summary>
  /// The path string goes straight to the native loader; no result or error comes back through this
  /// call.
  /// </summary>
  public void LoadAndSetPatch(string patchPath) {
    DaldalinAudioPluginPINVOKE.CSharp_FusionGenerator_LoadAndSetPatch(swigCPtr, patchPath);
  }

}

}
