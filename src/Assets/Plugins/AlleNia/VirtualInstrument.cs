/*
 * Wraps one native instrument object behind a pointer handle and forwards calls on it to
 * DaldalinAudioPluginPINVOKE. Instance methods pass the stored handle with their arguments to a
 * matching entry point and return its result unchanged. The static print-activity pair passes no
 * handle. Overloads that omit the MIDI channel, time offset or fade seconds call separate entry
 * points instead of filling in a default here. Ownership decides cleanup: Dispose, whether called
 * directly or from the finalizer, deletes the native object only if this wrapper owns it, and
 * afterwards the handle is zero.
 */
namespace Daldalin.Audio {

using System;
using System.Runtime.InteropServices;

public class VirtualInstrument : IDisposable {
  /// <summary>
  /// Holds the native pointer with this wrapper as the HandleRef owner, so the wrapper stays
  /// reachable until a native call taking it returns and the finalizer cannot delete the object
  /// during that call.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. Dispose clears it before deleting, so
  /// the delete runs at most once per wrapper.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// The creator decides ownership: with cMemoryOwn false, Dispose leaves the native object alive
  /// and something else has to free it.
  /// </summary>
  internal VirtualInstrument(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Gives native calls the raw handle of obj; a null wrapper becomes a zero pointer instead of
  /// throwing a NullReferenceException.
  /// </summary>
  internal static HandleRef getCPtr(VirtualInstrument obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Frees an owned native object even when Dispose is never called explicitly; this runs on the
  /// finalizer thread.
  /// </summary>
  ~VirtualInstrument() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock serializes this against another Dispose on the same instance, so the ownership
    // check and the flag clear act as one step.
    lock(this) {
      // Skipped when the handle is already zero or the object is not owned; in both cases only the
      // local handle is dropped.
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        DaldalinAudioPluginPINVOKE.CSharp_delete_VirtualInstrument(swigCPtr);
      }
      // Cleared even when nothing was deleted, so after Dispose every instance method here sends a
      // zero handle to native code.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      // Stops the finalizer from calling Dispose a second time after an explicit call.
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// All five arguments pass through unchanged; this wrapper checks none of them.
  /// </summary>
  public virtual void CallPreProcessCallbacks(int numSamples, float sampleRateHz, int sliceIndex, int subslice, bool lastSubslice) {
    DaldalinAudioPluginPINVOKE.CSharp_VirtualInstrument_CallPreProcessCallbacks(swigCPtr, numSamples, sampleRateHz, sliceIndex, subslice, lastSubslice);
  }

  public virtual bool ProcessCallWillProduceSilence() {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_VirtualInstrument_ProcessCallWillProduceSilence(swigCPtr);
    return ret;
  }

  public virtual void ResetInstrumentState() {
    DaldalinAudioPluginPINVOKE.CSharp_VirtualInstrument_ResetInstrumentState(swigCPtr);
  }

  /// <summary>
  /// MIDI note numbers and velocities run 0 to 127 and fit in sbyte without a sign change. Callers
  /// that drop msOffset, or also midiChannel, reach the other two NoteOn entry points.
  /// </summary>
  public virtual void NoteOn(sbyte midiNoteNumber, sbyte velocity, sbyte midiChannel, float msOffset) {
    DaldalinAudioPluginPINVOKE.CSharp_VirtualInstrument_NoteOn__SWIG_0(swigCPtr, midiNoteNumber, velocity, midiChannel, msOffset);
  }

  public virtual void NoteOn(sbyte midiNoteNumber, sbyte velocity, sbyte midiChannel) {
    DaldalinAudioPluginPINVOKE.CSharp_VirtualInstrument_NoteOn__SWIG_1(swigCPtr, midiNoteNumber, velocity, midiChannel);
  }

  public virtual void NoteOn(sbyte midiNoteNumber, sbyte velocity) {
    DaldalinAudioPluginPINVOKE.CSharp_VirtualInstrument_NoteOn__SWIG_2(swigCPtr, midiNoteNumber, velocity);
  }

  public virtual void NoteOff(sbyte midiNoteNumber, sbyte midiChannel) {
    DaldalinAudioPluginPINVOKE.CSharp_VirtualInstrument_NoteOff__SWIG_0(swigCPtr, midiNoteNumber, midiChannel);
  }

  public virtual void NoteOff(sbyte midiNoteNumber) {
    DaldalinAudioPluginPINVOKE.CSharp_VirtualInstrument_NoteOff__SWIG_1(swigCPtr, midiNoteNumber);
  }

  public virtual void SetExtraPitchBend(float semitones, sbyte midiChannel) {
    DaldalinAudioPluginPINVOKE.CSharp_VirtualInstrument_SetExtraPitchBend__SWIG_0(swigCPtr, semitones, midiChannel);
  }

  public virtual void SetExtraPitchBend(float semitones) {
    DaldalinAudioPluginPINVOKE.CSharp_VirtualInstrument_SetExtraPitchBend__SWIG_1(swigCPtr, semitones);
  }

  public virtual void SetPitchBend(float value, sbyte midiChannel) {
    DaldalinAudioPluginPINVOKE.CSharp_VirtualInstrument_SetPitchBend__SWIG_0(swigCPtr, value, midiChannel);
  }

  public virtual void SetPitchBend(float value) {
    DaldalinAudioPluginPINVOKE.CSharp_VirtualInstrument_SetPitchBend__SWIG_1(swigCPtr, value);
  }

  public virtual float GetPitchBend(sbyte midiChannel) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_VirtualInstrument_GetPitchBend__SWIG_0(swigCPtr, midiChannel);
    return ret;
  }

  public virtual float GetPitchBend() {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_VirtualInstrument_GetPitchBend__SWIG_1(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The enum is cast to its numeric value, so ControllerID.kFilterFrequency reaches native code as
  /// 74. msb and lsb are forwarded as two separate bytes and are not combined here.
  /// </summary>
  public virtual void SetController(ControllerID controller, sbyte msb, sbyte lsb, sbyte midiChannel) {
    DaldalinAudioPluginPINVOKE.CSharp_VirtualInstrument_SetController__SWIG_0(swigCPtr, (int)controller, msb, lsb, midiChannel);
  }

  public virtual void SetController(ControllerID controller, sbyte msb, sbyte lsb) {
    DaldalinAudioPluginPINVOKE.CSharp_VirtualInstrument_SetController__SWIG_1(swigCPtr, (int)controller, msb, lsb);
  }

  /// <summary>
  /// The float forms set the same controllers by a single value instead of a byte pair, through
  /// their own entry points.
  /// </summary>
  public virtual void SetController(ControllerID controller, float value, sbyte midiChannel) {
    DaldalinAudioPluginPINVOKE.CSharp_VirtualInstrument_SetController__SWIG_2(swigCPtr, (int)controller, value, midiChannel);
  }

  public virtual void SetController(ControllerID controller, float value) {
    DaldalinAudioPluginPINVOKE.CSharp_VirtualInstrument_SetController__SWIG_3(swigCPtr, (int)controller, value);
  }

  public virtual float GetController(ControllerID controller, sbyte midiChannel) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_VirtualInstrument_GetController__SWIG_0(swigCPtr, (int)controller, midiChannel);
    return ret;
  }

  public virtual float GetController(ControllerID controller) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_VirtualInstrument_GetController__SWIG_1(swigCPtr, (int)controller);
    return ret;
  }

  public virtual void KillAllVoices() {
    DaldalinAudioPluginPINVOKE.CSharp_VirtualInstrument_KillAllVoices(swigCPtr);
  }

  public virtual void AllNotesOff() {
    DaldalinAudioPluginPINVOKE.CSharp_VirtualInstrument_AllNotesOff(swigCPtr);
  }

  public virtual void SetBeat(float beat) {
    DaldalinAudioPluginPINVOKE.CSharp_VirtualInstrument_SetBeat(swigCPtr, beat);
  }

  public virtual void SetTempo(float bpm) {
    DaldalinAudioPluginPINVOKE.CSharp_VirtualInstrument_SetTempo(swigCPtr, bpm);
  }

  /// <summary>
  /// Raw MIDI bytes go in as sbyte, so status bytes from 128 to 255 must be passed as their
  /// negative equivalents. For example, a status of 0x90 (144) becomes -112 through an unchecked
  /// (sbyte) cast.
  /// </summary>
  public virtual void HandleMidiMessage(sbyte status, sbyte data1, sbyte data2, float msOffset) {
    DaldalinAudioPluginPINVOKE.CSharp_VirtualInstrument_HandleMidiMessage__SWIG_0(swigCPtr, status, data1, data2, msOffset);
  }

  public virtual void HandleMidiMessage(sbyte status, sbyte data1, sbyte data2) {
    DaldalinAudioPluginPINVOKE.CSharp_VirtualInstrument_HandleMidiMessage__SWIG_1(swigCPtr, status, data1, data2);
  }

  public virtual int GetMaxNumVoices() {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_VirtualInstrument_GetMaxNumVoices(swigCPtr);
    return ret;
  }

  public virtual int GetNumVoicesInUse() {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_VirtualInstrument_GetNumVoicesInUse(swigCPtr);
    return ret;
  }

  /// <summary>
  /// current and peak are written by the native call through ref.
  /// </summary>
  public void GetVoiceUsage(ref int current, ref int peak) {
    DaldalinAudioPluginPINVOKE.CSharp_VirtualInstrument_GetVoiceUsage(swigCPtr, ref current, ref peak);
  }

  public void ClearPeakVoiceUsage() {
    DaldalinAudioPluginPINVOKE.CSharp_VirtualInstrument_ClearPeakVoiceUsage(swigCPtr);
  }

  /// <summary>
  /// Static and handle-free, so the flag it reads is not tied to any instance and is unaffected by
  /// Dispose.
  /// </summary>
  public static bool ShouldPrintMidiActivity() {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_VirtualInstrument_ShouldPrintMidiActivity();
    return ret;
  }

  public static void SetShouldPrintMidiActivity(bool shouldPrint) {
    DaldalinAudioPluginPINVOKE.CSharp_VirtualInstrument_SetShouldPrintMidiActivity(shouldPrint);
  }

  /// <summary>
  /// The string is marshalled by the declaration in DaldalinAudioPluginPINVOKE; nothing here checks
  /// it for null or length.
  /// </summary>
  public void SetName(string name) {
    DaldalinAudioPluginPINVOKE.CSharp_VirtualInstrument_SetName(swigCPtr, name);
  }

  public string GetName() {
    string ret = DaldalinAudioPluginPINVOKE.CSharp_VirtualInstrument_GetName(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Both values go through ref, so whatever the caller passes in is also sent to native code
  /// before being overwritten.
  /// </summary>
  public void GetProcessingTimeMs(ref double current, ref double peak) {
    DaldalinAudioPluginPINVOKE.CSharp_VirtualInstrument_GetProcessingTimeMs(swigCPtr, ref current, ref peak);
  }

  public void ClearPeakProcessingTime() {
    DaldalinAudioPluginPINVOKE.CSharp_VirtualInstrument_ClearPeakProcessingTime(swigCPtr);
  }

  public double PeekAtPeakProcessingTime() {
    double ret = DaldalinAudioPluginPINVOKE.CSharp_VirtualInstrument_PeekAtPeakProcessingTime(swigCPtr);
    return ret;
  }

  /// <summary>
  /// seconds and midiChannel may be dropped from the end; each shorter form calls its own entry
  /// point, so the fade time and channel then used are chosen natively.
  /// </summary>
  public virtual void SetMidiChannelVolume(float vol, float seconds, sbyte midiChannel) {
    DaldalinAudioPluginPINVOKE.CSharp_VirtualInstrument_SetMidiChannelVolume__SWIG_0(swigCPtr, vol, seconds, midiChannel);
  }

  public virtual void SetMidiChannelVolume(float vol, float seconds) {
    DaldalinAudioPluginPINVOKE.CSharp_VirtualInstrument_SetMidiChannelVolume__SWIG_1(swigCPtr, vol, seconds);
  }

  public virtual void SetMidiChannelVolume(float vol) {
    DaldalinAudioPluginPINVOKE.CSharp_VirtualInstrument_SetMidiChannelVolume__SWIG_2(swigCPtr, vol);
  }

  public virtual float GetMidiChannelVolume(sbyte midiChannel) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_VirtualInstrument_GetMidiChannelVolume__SWIG_0(swigCPtr, midiChannel);
    return ret;
  }

  public virtual float GetMidiChannelVolume() {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_VirtualInstrument_GetMidiChannelVolume__SWIG_1(swigCPtr);
    return ret;
  }

  public virtual void SetMidiChannelGain(float gain, float seconds, sbyte midiChannel) {
    DaldalinAudioPluginPINVOKE.CSharp_VirtualInstrument_SetMidiChannelGain__SWIG_0(swigCPtr, gain, seconds, midiChannel);
  }

  public virtual void SetMidiChannelGain(float gain, float seconds) {
    DaldalinAudioPluginPINVOKE.CSharp_VirtualInstrument_SetMidiChannelGain__SWIG_1(swigCPtr, gain, seconds);
  }

  public virtual void SetMidiChannelGain(float gain) {
    DaldalinAudioPluginPINVOKE.CSharp_VirtualInstrument_SetMidiChannelGain__SWIG_2(swigCPtr, gain);
  }

  public virtual float GetMidiChannelGain(sbyte midiChannel) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_VirtualInstrument_GetMidiChannelGain__SWIG_0(swigCPtr, midiChannel);
    return ret;
  }

  public virtual float GetMidiChannelGain() {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_VirtualInstrument_GetMidiChannelGain__SWIG_1(swigCPtr);
    return ret;
  }

  public virtual void SetMidiChannelMute(bool mute, sbyte midiChannel) {
    DaldalinAudioPluginPINVOKE.CSharp_VirtualInstrument_SetMidiChannelMute__SWIG_0(swigCPtr, mute, midiChannel);
  }

  public virtual void SetMidiChannelMute(bool mute) {
    DaldalinAudioPluginPINVOKE.CSharp_VirtualInstrument_SetMidiChannelMute__SWIG_1(swigCPtr, mute);
  }

  public virtual bool GetMidiChannelMute(sbyte midiChannel) {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_VirtualInstrument_GetMidiChannelMute__SWIG_0(swigCPtr, midiChannel);
    return ret;
  }

  public virtual bool GetMidiChannelMute() {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_VirtualInstrument_GetMidiChannelMute__SWIG_1(swigCPtr);
    return ret;
  }

  /// <summary>
  /// These numbers are what SetController and GetController send after the int cast. They are
  /// explicit and non-contiguous, so renumbering a member changes which controller the native side
  /// receives.
  /// </summary>
  public enum ControllerID {
    kPortamentoTime = 5,
    kVolume = 7,
    kPanRight = 10,
    kExpression = 11,
    kBitCrushWetMix = 14,
    kBitCrushLevel = 15,
    kBitCrushSampleHold = 16,
    kLFO0Frequency = 22,
    kLFO1Frequency = 23,
    kLFO0Depth = 24,
    kLFO1Depth = 25,
    kDelayTime = 26,
    kDelayDryGain = 27,
    kDelayWetGain = 28,
    kDelayFeedback = 29,
    kCoarsePitchBend = 30,
    kSampleStartTime = 31,
    kPortamentoSwitch = 65,
    kFilterQ = 71,
    kRelease = 72,
    kAttack = 73,
    kFilterFrequency = 74
  }

}

}
