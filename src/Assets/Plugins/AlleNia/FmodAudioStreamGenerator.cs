/*
 * Wraps a native stream-playing generator derived from AudioGenerator, forwarding transport,
 * position, gain, mute, length and loop calls to its own native entry points. The base class
 * receives an upcast pointer while this class keeps the derived pointer. Both share the base's
 * ownership flag. Init takes a manager and an index and passes the manager's handle through to the
 * native side.
 */
namespace Daldalin.Audio {

using System;
using System.Runtime.InteropServices;

public class FmodAudioStreamGenerator : AudioGenerator {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base is built on the pointer returned by the native upcast, which can differ from cPtr, so
  /// this class stores cPtr separately for its own calls.
  /// </summary>
  internal FmodAudioStreamGenerator(IntPtr cPtr, bool cMemoryOwn) : base(DaldalinAudioPluginPINVOKE.CSharp_FmodAudioStreamGeneratorUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(FmodAudioStreamGenerator obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FmodAudioStreamGenerator() {
    Dispose();
  }

  /// <summary>
  /// Deletes through the derived native destructor and clears the inherited ownership flag before
  /// base.Dispose runs, leaving the base with nothing marked as owned.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        DaldalinAudioPluginPINVOKE.CSharp_delete_FmodAudioStreamGenerator(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public virtual void Init(AudioGeneratorManager manager, int index) {
    // A null manager is passed to the native side as a zero handle.
    DaldalinAudioPluginPINVOKE.CSharp_FmodAudioStreamGenerator_Init(swigCPtr, AudioGeneratorManager.getCPtr(manager), index);
  }

  public override void Pause() {
    DaldalinAudioPluginPINVOKE.CSharp_FmodAudioStreamGenerator_Pause(swigCPtr);
  }

  public override void Continue() {
    DaldalinAudioPluginPINVOKE.CSharp_FmodAudioStreamGenerator_Continue(swigCPtr);
  }

  public override void Stop() {
    DaldalinAudioPluginPINVOKE.CSharp_FmodAudioStreamGenerator_Stop(swigCPtr);
  }

  public override void Kill() {
    DaldalinAudioPluginPINVOKE.CSharp_FmodAudioStreamGenerator_Kill(swigCPtr);
  }

  public override float GetElapsedMs() {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_FmodAudioStreamGenerator_GetElapsedMs(swigCPtr);
    return ret;
  }

  public override float GetTimelineMs() {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_FmodAudioStreamGenerator_GetTimelineMs(swigCPtr);
    return ret;
  }

  public override void SeekToMs(float positionMs) {
    DaldalinAudioPluginPINVOKE.CSharp_FmodAudioStreamGenerator_SeekToMs(swigCPtr, positionMs);
  }

  public override void SetGain(float gain, float ramp_seconds, PostFadeOption option) {
    // The enum is cast to int for marshaling. The two shorter overloads call separate native entry
    // points rather than filling in defaults here.
    DaldalinAudioPluginPINVOKE.CSharp_FmodAudioStreamGenerator_SetGain__SWIG_0(swigCPtr, gain, ramp_seconds, (int)option);
  }

  public override void SetGain(float gain, float ramp_seconds) {
    DaldalinAudioPluginPINVOKE.CSharp_FmodAudioStreamGenerator_SetGain__SWIG_1(swigCPtr, gain, ramp_seconds);
  }

  public override void SetGain(float gain) {
    DaldalinAudioPluginPINVOKE.CSharp_FmodAudioStreamGenerator_SetGain__SWIG_2(swigCPtr, gain);
  }

  public override float GetGain() {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_FmodAudioStreamGenerator_GetGain(swigCPtr);
    return ret;
  }

  public override void SetMute(bool mute) {
    DaldalinAudioPluginPINVOKE.CSharp_FmodAudioStreamGenerator_SetMute(swigCPtr, mute);
  }

  public override bool GetMute() {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_FmodAudioStreamGenerator_GetMute(swigCPtr);
    return ret;
  }

  public virtual float GetLengthMs() {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_FmodAudioStreamGenerator_GetLengthMs(swigCPtr);
    return ret;
  }

  public void ClearLoop() {
    DaldalinAudioPluginPINVOKE.CSharp_FmodAudioStreamGenerator_ClearLoop(swigCPtr);
  }

  public void SetLoop(float fromMs, float toMs) {
    DaldalinAudioPluginPINVOKE.CSharp_FmodAudioStreamGenerator_SetLoop(swigCPtr, fromMs, toMs);
  }

}

}
