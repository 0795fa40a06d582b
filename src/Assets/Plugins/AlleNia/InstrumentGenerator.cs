/*
 * Gives managed code a handle on a native instrument object. Each method forwards swigCPtr and its
 * arguments to the matching DaldalinAudioPluginPINVOKE entry point and returns whatever that gives
 * back. Shorter overloads call separate entry points that take fewer trailing arguments, such as
 * the MIDI channel or a time in seconds, rather than filling in values here. Instances come only
 * from the internal constructor, wrapping a pointer made elsewhere, and swigCMemOwn decides
 * whether Dispose, or the finalizer if Dispose never ran, deletes the native object. After
 * disposal the handle is zero, and later calls pass that zero handle on.
 */
namespace Daldalin.Audio {
using System;
using System.Runtime.InteropServices;

public class InstrumentGenerator : IDisposable {
  /// <summary>
  /// Pairs the native pointer with this object. Passing a HandleRef to platform invoke keeps this
  /// object from being collected until the call returns, so the finalizer cannot delete the native
  /// object in the middle of a call.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only while this object must delete the native object. It is cleared just before the
  /// delete, so the delete runs at most once.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// This constructor can be called only inside the assembly. With cMemoryOwn false, Dispose only
  /// drops the pointer and never deletes the native object.
  /// </summary>
  internal InstrumentGenerator(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other bindings pass this object to native calls. A null instance becomes a HandleRef to
  /// IntPtr.Zero instead of throwing here.
  /// </summary>
  internal static HandleRef getCPtr(InstrumentGenerator obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~InstrumentGenerator() {
    Dispose();
  }

  /// <summary>
  /// Locks on this so that an explicit Dispose and the finalizer cannot both reach the delete.
  /// Without a handle or without ownership, only the pointer is reset. In every case swigCPtr ends
  /// as zero, so a repeated call deletes nothing.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        // Cleared before the delete call, so a second Dispose skips the delete even if the first
        // delete throws.
        swigCMemOwn = false;
        DaldalinAudioPluginPINVOKE.CSharp_delete_InstrumentGenerator(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public virtual void ResetInstrumentState() {
    DaldalinAudioPluginPINVOKE.CSharp_InstrumentGenerator_ResetInstrumentState(swigCPtr);
  }

  /// <summary>
  /// Note number and velocity are sbyte, which holds the MIDI range 0 to 127. msOffset is sent only
  /// by this overload.
  /// </summary>
  public virtual void NoteOn(sbyte midiNoteNumber, sbyte velocity, sbyte midiChannel, float msOffset) {
    DaldalinAudioPluginPINVOKE.CSharp_InstrumentGenerator_NoteOn__SWIG_0(swigCPtr, midiNoteNumber, velocity, midiChannel, msOffset);
  }

  /// <summary>
  /// Leaves out msOffset. Whatever value the omitted argument takes is decided by the native entry
  /// point, not here.
  /// </summary>
  public virtual void NoteOn(sbyte midiNoteNumber, sbyte velocity, sbyte midiChannel) {
    DaldalinAudioPluginPINVOKE.CSharp_InstrumentGenerator_NoteOn__SWIG_1(swigCPtr, midiNoteNumber, velocity, midiChannel);
  }

  public virtual void NoteOn(sbyte midiNoteNumber, sbyte velocity) {
    DaldalinAudioPluginPINVOKE.CSharp_InstrumentGenerator_NoteOn__SWIG_2(swigCPtr, midiNoteNumber, velocity);
  }

  public virtual void NoteOff(sbyte midiNoteNumber, sbyte midiChannel) {
    DaldalinAudioPluginPINVOKE.CSharp_InstrumentGenerator_NoteOff__SWIG_0(swigCPtr, midiNoteNumber, midiChannel);
  }

  public virtual void NoteOff(sbyte midiNoteNumber) {
    DaldalinAudioPluginPINVOKE.CSharp_InstrumentGenerator_NoteOff__SWIG_1(swigCPtr, midiNoteNumber);
  }

  public virtual void SetPitchBend(float value, sbyte midiChannel) {
    DaldalinAudioPluginPINVOKE.CSharp_InstrumentGenerator_SetPitchBend__SWIG_0(swigCPtr, value, midiChannel);
  }

  public virtual void SetPitchBend(float value) {
    DaldalinAudioPluginPINVOKE.CSharp_InstrumentGenerator_SetPitchBend__SWIG_1(swigCPtr, value);
  }

  public virtual float GetPitchBend(sbyte midiChannel) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_InstrumentGenerator_GetPitchBend__SWIG_0(swigCPtr, midiChannel);
    return ret;
  }

  public virtual float GetPitchBend() {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_InstrumentGenerator_GetPitchBend__SWIG_1(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The ControllerID enum is passed as its int value. msb and lsb travel separately; in MIDI's
  /// 7-bit halves, a value of 300 would be sent as msb 2 and lsb 44.
  /// </summary>
  public virtual void SetController(VirtualInstrument.ControllerID controller, sbyte msb, sbyte lsb, sbyte midiChannel) {
    DaldalinAudioPluginPINVOKE.CSharp_InstrumentGenerator_SetController__SWIG_0(swigCPtr, (int)controller, msb, lsb, midiChannel);
  }

  public virtual void SetController(VirtualInstrument.ControllerID controller, sbyte msb, sbyte lsb) {
    DaldalinAudioPluginPINVOKE.CSharp_InstrumentGenerator_SetController__SWIG_1(swigCPtr, (int)controller, msb, lsb);
  }

  public virtual void KillAllVoices() {
    DaldalinAudioPluginPINVOKE.CSharp_InstrumentGenerator_KillAllVoices(swigCPtr);
  }

  public virtual void AllNotesOff() {
    DaldalinAudioPluginPINVOKE.CSharp_InstrumentGenerator_AllNotesOff(swigCPtr);
  }

  public virtual void SetTempo(float bpm) {
    DaldalinAudioPluginPINVOKE.CSharp_InstrumentGenerator_SetTempo(swigCPtr, bpm);
  }

  public virtual int GetNumVoicesInUse() {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_InstrumentGenerator_GetNumVoicesInUse(swigCPtr);
    return ret;
  }

  public virtual void SetMidiChannelVolume(float vol, float seconds, sbyte midiChannel) {
    DaldalinAudioPluginPINVOKE.CSharp_InstrumentGenerator_SetMidiChannelVolume__SWIG_0(swigCPtr, vol, seconds, midiChannel);
  }

  public virtual void SetMidiChannelVolume(float vol, float seconds) {
    DaldalinAudioPluginPINVOKE.CSharp_InstrumentGenerator_SetMidiChannelVolume__SWIG_1(swigCPtr, vol, seconds);
  }

  public virtual void SetMidiChannelVolume(float vol) {
    DaldalinAudioPluginPINVOKE.CSharp_InstrumentGenerator_SetMidiChannelVolume__SWIG_2(swigCPtr, vol);
  }

  public virtual float GetMidiChannelVolume(sbyte midiChannel) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_InstrumentGenerator_GetMidiChannelVolume__SWIG_0(swigCPtr, midiChannel);
    return ret;
  }

  public virtual float GetMidiChannelVolume() {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_InstrumentGenerator_GetMidiChannelVolume__SWIG_1(swigCPtr);
    return ret;
  }

  public virtual void SetMidiChannelGain(float gain, float seconds, sbyte midiChannel) {
    DaldalinAudioPluginPINVOKE.CSharp_InstrumentGenerator_SetMidiChannelGain__SWIG_0(swigCPtr, gain, seconds, midiChannel);
  }

  public virtual void SetMidiChannelGain(float gain, float seconds) {
    DaldalinAudioPluginPINVOKE.CSharp_InstrumentGenerator_SetMidiChannelGain__SWIG_1(swigCPtr, gain, seconds);
  }

  public virtual void SetMidiChannelGain(float gain) {
    DaldalinAudioPluginPINVOKE.CSharp_InstrumentGenerator_SetMidiChannelGain__SWIG_2(swigCPtr, gain);
  }

  public virtual float GetMidiChannelGain(sbyte midiChannel) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_InstrumentGenerator_GetMidiChannelGain__SWIG_0(swigCPtr, midiChannel);
    return ret;
  }

  public virtual float GetMidiChannelGain() {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_InstrumentGenerator_GetMidiChannelGain__SWIG_1(swigCPtr);
    return ret;
  }

  public virtual void SetMidiChannelMute(bool mute, sbyte midiChannel) {
    DaldalinAudioPluginPINVOKE.CSharp_InstrumentGenerator_SetMidiChannelMute__SWIG_0(swigCPtr, mute, midiChannel);
  }

  public virtual void SetMidiChannelMute(bool mute) {
    DaldalinAudioPluginPINVOKE.CSharp_InstrumentGenerator_SetMidiChannelMute__SWIG_1(swigCPtr, mute);
  }

  public virtual bool GetMidiChannelMute(sbyte midiChannel) {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_InstrumentGenerator_GetMidiChannelMute__SWIG_0(swigCPtr, midiChannel);
    return ret;
  }

  public virtual bool GetMidiChannelMute() {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_InstrumentGenerator_GetMidiChannelMute__SWIG_1(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Only the client's native pointer, taken through AudioBusCallable.getCPtr, is passed on. This
  /// class stores no reference to the managed client, so nothing here keeps it alive while it is
  /// registered.
  /// </summary>
  public virtual void AddAudioThreadClient(AudioBusCallable client) {
    DaldalinAudioPluginPINVOKE.CSharp_InstrumentGenerator_AddAudioThreadClient(swigCPtr, AudioBusCallable.getCPtr(client));
  }

  public virtual void RemoveAudioThreadClient(AudioBusCallable client) {
    DaldalinAudioPluginPINVOKE.CSharp_InstrumentGenerator_RemoveAudioThreadClient(swigCPtr, AudioBusCallable.getCPtr(client));
  }

  public virtual void SetExtraPitchBend(float semitones, sbyte midiChannel) {
    DaldalinAudioPluginPINVOKE.CSharp_InstrumentGenerator_SetExtraPitchBend__SWIG_0(swigCPtr, semitones, midiChannel);
  }

  public virtual void SetExtraPitchBend(float semitones) {
    DaldalinAudioPluginPINVOKE.CSharp_InstrumentGenerator_SetExtraPitchBend__SWIG_1(swigCPtr, semitones);
  }

  public virtual void SetBeat(float beat) {
    DaldalinAudioPluginPINVOKE.CSharp_InstrumentGenerator_SetBeat(swigCPtr, beat);
  }

}

}
