/*
 * Exposes sound playback controls as static methods keyed by a uint handle, each of which forwards
 * to one DaldalinAudioPluginPINVOKE entry point. Instances can only be created internally from a
 * native pointer, and none of the static methods uses an instance. kInvalidSoundHandle is read
 * from the native side when the type is initialized. IsValid asks the native side whether a given
 * handle is valid. The generator getters return non-owning wrappers, or null when the native side
 * returns a zero pointer.
 */
namespace Daldalin.Audio {

using System;
using System.Runtime.InteropServices;

public class Sound : IDisposable {
  /// <summary>
  /// Native pointer for an instance; only the internal constructor sets it.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Decides whether Dispose deletes the native sound.
  /// </summary>
  protected bool swigCMemOwn;

  internal Sound(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Filled by a native call during type initialization rather than being a compile-time constant.
  /// It is therefore readonly rather than const, and it cannot appear in a switch case label or an
  /// attribute argument.
  /// </summary>
  public static readonly uint kInvalidSoundHandle = DaldalinAudioPluginPINVOKE.CSharp_Sound_kInvalidSoundHandle_get();

  internal static HandleRef getCPtr(Sound obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Sound() {
    Dispose();
  }

  /// <summary>
  /// Deletes only a live, owned native sound and zeroes the handle in every case. Static handle
  /// methods are unaffected because they never read swigCPtr.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        DaldalinAudioPluginPINVOKE.CSharp_delete_Sound(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Each static control below takes a handle, not an instance, so it works on any handle value and
  /// leaves checking it to the native side.
  /// </summary>
  public static bool IsValid(uint handle) {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_Sound_IsValid(handle);
    return ret;
  }

  /// <summary>
  /// Pause, Continue, Stop and Kill return the native call's bool result directly.
  /// </summary>
  public static bool Pause(uint handle) {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_Sound_Pause(handle);
    return ret;
  }

  public static bool Continue(uint handle) {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_Sound_Continue(handle);
    return ret;
  }

  public static bool Stop(uint handle) {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_Sound_Stop(handle);
    return ret;
  }

  public static bool Kill(uint handle) {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_Sound_Kill(handle);
    return ret;
  }

  public static float GetElapsedMs(uint handle) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_Sound_GetElapsedMs(handle);
    return ret;
  }

  public static float GetTimelineMs(uint handle) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_Sound_GetTimelineMs(handle);
    return ret;
  }

  /// <summary>
  /// Returns nothing, so this method gives the caller no sign of whether the handle was valid or
  /// the seek took effect.
  /// </summary>
  public static void SeekToMs(uint handle, float positionMs) {
    DaldalinAudioPluginPINVOKE.CSharp_Sound_SeekToMs(handle, positionMs);
  }

  /// <summary>
  /// The parameter name is marshalled to the native side as a string on each call.
  /// </summary>
  public static void SetParameter(uint handle, string parameter, float value) {
    DaldalinAudioPluginPINVOKE.CSharp_Sound_SetParameter(handle, parameter, value);
  }

  public static Transport.State GetTransportState(uint handle) {
    // The native int is cast straight to Transport.State. C# allows that cast for values with no
    // named member, so the result is not limited to the declared states.
    Transport.State ret = (Transport.State)DaldalinAudioPluginPINVOKE.CSharp_Sound_GetTransportState(handle);
    return ret;
  }

  /// <summary>
  /// The three SetVolume overloads map to separate native entry points. The shorter ones pass no
  /// fade time or option, and the enum option is passed as its int value.
  /// </summary>
  public static void SetVolume(uint handle, float vol, float seconds, AudioGenerator.PostFadeOption option) {
    DaldalinAudioPluginPINVOKE.CSharp_Sound_SetVolume__SWIG_0(handle, vol, seconds, (int)option);
  }

  public static void SetVolume(uint handle, float vol, float seconds) {
    DaldalinAudioPluginPINVOKE.CSharp_Sound_SetVolume__SWIG_1(handle, vol, seconds);
  }

  public static void SetVolume(uint handle, float vol) {
    DaldalinAudioPluginPINVOKE.CSharp_Sound_SetVolume__SWIG_2(handle, vol);
  }

  public static float GetVolume(uint handle) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_Sound_GetVolume(handle);
    return ret;
  }

  /// <summary>
  /// SetGain follows the same three-overload pattern as SetVolume, with GetGain as its getter.
  /// </summary>
  public static void SetGain(uint handle, float gain, float seconds, AudioGenerator.PostFadeOption option) {
    DaldalinAudioPluginPINVOKE.CSharp_Sound_SetGain__SWIG_0(handle, gain, seconds, (int)option);
  }

  public static void SetGain(uint handle, float gain, float seconds) {
    DaldalinAudioPluginPINVOKE.CSharp_Sound_SetGain__SWIG_1(handle, gain, seconds);
  }

  public static void SetGain(uint handle, float gain) {
    DaldalinAudioPluginPINVOKE.CSharp_Sound_SetGain__SWIG_2(handle, gain);
  }

  public static float GetGain(uint handle) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_Sound_GetGain(handle);
    return ret;
  }

  public static void SetMute(uint handle, bool mute) {
    DaldalinAudioPluginPINVOKE.CSharp_Sound_SetMute(handle, mute);
  }

  public static bool GetMute(uint handle) {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_Sound_GetMute(handle);
    return ret;
  }

  public static MultiInstrumentGenerator GetMultiInstrumentGenerator(uint handle) {
    // Each generator getter wraps the returned pointer with ownership false, so disposing the
    // wrapper does not free the generator. A zero pointer yields null, which callers must check.
    IntPtr cPtr = DaldalinAudioPluginPINVOKE.CSharp_Sound_GetMultiInstrumentGenerator(handle);
    MultiInstrumentGenerator ret = (cPtr == IntPtr.Zero) ? null : new MultiInstrumentGenerator(cPtr, false);
    return ret;
  }

  public static FusionGenerator GetFusionGenerator(uint handle) {
    IntPtr cPtr = DaldalinAudioPluginPINVOKE.CSharp_Sound_GetFusionGenerator(handle);
    FusionGenerator ret = (cPtr == IntPtr.Zero) ? null : new FusionGenerator(cPtr, false);
    return ret;
  }

  public static MidiMusicGenerator GetMidiMusicGenerator(uint handle) {
    IntPtr cPtr = DaldalinAudioPluginPINVOKE.CSharp_Sound_GetMidiMusicGenerator(handle);
    MidiMusicGenerator ret = (cPtr == IntPtr.Zero) ? null : new MidiMusicGenerator(cPtr, false);
    return ret;
  }

  public static MoggMusicGenerator GetMoggMusicGenerator(uint handle) {
    IntPtr cPtr = DaldalinAudioPluginPINVOKE.CSharp_Sound_GetMoggMusicGenerator(handle);
    MoggMusicGenerator ret = (cPtr == IntPtr.Zero) ? null : new MoggMusicGenerator(cPtr, false);
    return ret;
  }

  public static FmodAudioStreamGenerator GetFmodAudioStreamGenerator(uint handle) {
    IntPtr cPtr = DaldalinAudioPluginPINVOKE.CSharp_Sound_GetFmodAudioStreamGenerator(handle);
    FmodAudioStreamGenerator ret = (cPtr == IntPtr.Zero) ? null : new FmodAudioStreamGenerator(cPtr, false);
    return ret;
  }

}

}
