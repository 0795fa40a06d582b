/*
 * Wraps a native Studio sound generator derived from AudioGenerator, forwarding transport, elapsed
 * and timeline position, seek and named-parameter calls. Unlike the stream generator, it overrides
 * no gain or mute methods and has no length or loop methods. Calls to SetGain or GetGain therefore
 * reach the AudioGenerator base implementation.
 */
namespace Daldalin.Audio {

using System;
using System.Runtime.InteropServices;

public class FmodStudioSoundGenerator : AudioGenerator {
  private HandleRef swigCPtr;

  internal FmodStudioSoundGenerator(IntPtr cPtr, bool cMemoryOwn) : base(DaldalinAudioPluginPINVOKE.CSharp_FmodStudioSoundGeneratorUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(FmodStudioSoundGenerator obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FmodStudioSoundGenerator() {
    Dispose();
  }

  /// <summary>
  /// Deletes via the derived native destructor, then clears the inherited flag so base.Dispose
  /// finds nothing owned.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        DaldalinAudioPluginPINVOKE.CSharp_delete_FmodStudioSoundGenerator(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override void Pause() {
    DaldalinAudioPluginPINVOKE.CSharp_FmodStudioSoundGenerator_Pause(swigCPtr);
  }

  public override void Continue() {
    DaldalinAudioPluginPINVOKE.CSharp_FmodStudioSoundGenerator_Continue(swigCPtr);
  }

  public override void Stop() {
    DaldalinAudioPluginPINVOKE.CSharp_FmodStudioSoundGenerator_Stop(swigCPtr);
  }

  public override void Kill() {
    DaldalinAudioPluginPINVOKE.CSharp_FmodStudioSoundGenerator_Kill(swigCPtr);
  }

  public override float GetElapsedMs() {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_FmodStudioSoundGenerator_GetElapsedMs(swigCPtr);
    return ret;
  }

  public override float GetTimelineMs() {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_FmodStudioSoundGenerator_GetTimelineMs(swigCPtr);
    return ret;
  }

  public override void SeekToMs(float positionMS) {
    DaldalinAudioPluginPINVOKE.CSharp_FmodStudioSoundGenerator_SeekToMs(swigCPtr, positionMS);
  }

  /// <summary>
  /// The parameter name and value are passed as given; handling of an unknown name is left to the
  /// native side.
  /// </summary>
  public override void SetParameter(string parameter, float value) {
    DaldalinAudioPluginPINVOKE.CSharp_FmodStudioSoundGenerator_SetParameter(swigCPtr, parameter, value);
  }

}

}
