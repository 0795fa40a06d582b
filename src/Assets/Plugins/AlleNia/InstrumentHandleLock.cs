/*
 * Wraps a native instrument-lock object in a disposable C# class. Each public member passes the
 * stored native handle and its own arguments to a matching DaldalinAudioPluginPINVOKE entry point,
 * then returns the native result unchanged. The handle and an ownership flag are set once by the
 * internal constructor and cleared by Dispose, so any call made after disposal passes a zero
 * handle. Generator objects handed back by the native side are wrapped as non-owning, so disposing
 * those wrappers never frees native memory. Overloads that drop trailing arguments call separate
 * native entry points rather than filling in defaults in C#.
 */
namespace Daldalin.Audio {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Holds no managed state beyond the handle and ownership flag, so every query reads live native
/// state.
/// </summary>
public class InstrumentHandleLock : IDisposable {
  /// <summary>
  /// Native pointer paired with this wrapper; HandleRef keeps the wrapper reachable while a native
  /// call that uses the pointer is running.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native object on Dispose; wrappers built around
  /// pointers that other native objects hand out get false.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// All public constructors funnel through here, so the handle and the ownership flag are always
  /// set together.
  /// </summary>
  internal InstrumentHandleLock(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Creates a fresh native object and takes ownership of it.
  /// </summary>
  public InstrumentHandleLock() : this(DaldalinAudioPluginPINVOKE.CSharp_new_InstrumentHandleLock__SWIG_0(), true) {
  }

  /// <summary>
  /// Copies orig on the native side into a new native object that this wrapper owns; a null orig is
  /// passed as a zero handle by getCPtr.
  /// </summary>
  public InstrumentHandleLock(InstrumentHandleLock orig) : this(DaldalinAudioPluginPINVOKE.CSharp_new_InstrumentHandleLock__SWIG_1(InstrumentHandleLock.getCPtr(orig)), true) {
    // Native code can record an exception instead of throwing across the boundary; it is rethrown
    // here, so the copy fails visibly rather than yielding a wrapper around a bad pointer.
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds an owned native object from the numeric handle h; GetHandle later returns such a
  /// number.
  /// </summary>
  public InstrumentHandleLock(uint h) : this(DaldalinAudioPluginPINVOKE.CSharp_new_InstrumentHandleLock__SWIG_2(h), true) {
  }

  /// <summary>
  /// Lets other wrappers pass this object to native calls; null maps to a zero handle rather than
  /// throwing.
  /// </summary>
  internal static HandleRef getCPtr(InstrumentHandleLock obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~InstrumentHandleLock() {
    Dispose();
  }

  /// <summary>
  /// Idempotent: for an owned wrapper, the first call deletes the native object; a second call sees
  /// a zero handle and skips the delete.
  /// </summary>
  public virtual void Dispose() {
    // Locking on this serializes an explicit Dispose against any other Dispose that locks the same
    // instance, so the native delete cannot run twice.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        // The flag is cleared before deleting, so even if the delete call throws, no later Dispose
        // retries it.
        swigCMemOwn = false;
        DaldalinAudioPluginPINVOKE.CSharp_delete_InstrumentHandleLock(swigCPtr);
      }
      // The handle is zeroed even for non-owning wrappers, so they drop their reference without
      // freeing memory that another object owns.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      // With the native side already released, the finalizer has nothing left to do.
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Forwards to the native Release; the wrapper's own handle and ownership flag stay as they are,
  /// so Dispose remains necessary.
  /// </summary>
  public void Release() {
    DaldalinAudioPluginPINVOKE.CSharp_InstrumentHandleLock_Release(swigCPtr);
  }

  /// <summary>
  /// Returns the guarded InstrumentGenerator as a new non-owning wrapper on each call, or null when
  /// the native pointer is zero.
  /// </summary>
  public InstrumentGenerator __deref__() {
    IntPtr cPtr = DaldalinAudioPluginPINVOKE.CSharp_InstrumentHandleLock___deref__(swigCPtr);
    // Ownership false: disposing the returned wrapper leaves the native generator alive, and the
    // wrapper must not outlive this lock's native object.
    InstrumentGenerator ret = (cPtr == IntPtr.Zero) ? null : new InstrumentGenerator(cPtr, false);
    return ret;
  }

  public bool OK() {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_InstrumentHandleLock_OK(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Reads and writes the native field directly; the getter returns a fresh non-owning wrapper each
  /// time, so two reads give distinct C# objects for the same native pointer.
  /// </summary>
  public InstrumentGenerator mContainer {
    set {
      // A null value is passed as a zero handle through getCPtr.
      DaldalinAudioPluginPINVOKE.CSharp_InstrumentHandleLock_mContainer_set(swigCPtr, InstrumentGenerator.getCPtr(value));
    } 
    get {
      IntPtr cPtr = DaldalinAudioPluginPINVOKE.CSharp_InstrumentHandleLock_mContainer_get(swigCPtr);
      InstrumentGenerator ret = (cPtr == IntPtr.Zero) ? null : new InstrumentGenerator(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// Registers client with the native side by handle only; the C# AudioBusCallable wrapper is not
  /// stored here, so the caller keeps it alive.
  /// </summary>
  public void AddAudioThreadClient(AudioBusCallable client) {
    DaldalinAudioPluginPINVOKE.CSharp_InstrumentHandleLock_AddAudioThreadClient(swigCPtr, AudioBusCallable.getCPtr(client));
  }

  public void RemoveAudioThreadClient(AudioBusCallable client) {
    DaldalinAudioPluginPINVOKE.CSharp_InstrumentHandleLock_RemoveAudioThreadClient(swigCPtr, AudioBusCallable.getCPtr(client));
  }

  public bool IsInstrument() {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_InstrumentHandleLock_IsInstrument(swigCPtr);
    return ret;
  }

  public uint GetHandle() {
    uint ret = DaldalinAudioPluginPINVOKE.CSharp_InstrumentHandleLock_GetHandle(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Same pattern as __deref__: null for a zero pointer, otherwise a non-owning AudioGenerator
  /// wrapper.
  /// </summary>
  public AudioGenerator AsAudioGenerator() {
    IntPtr cPtr = DaldalinAudioPluginPINVOKE.CSharp_InstrumentHandleLock_AsAudioGenerator(swigCPtr);
    AudioGenerator ret = (cPtr == IntPtr.Zero) ? null : new AudioGenerator(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Passes the block size, sample rate and slice position straight through; no range checks happen
  /// in C#.
  /// </summary>
  public void CallPreProcessCallbacks(int numSamples, float sampleRateHz, int sliceIndex, int subslice, bool lastSubslice) {
    DaldalinAudioPluginPINVOKE.CSharp_InstrumentHandleLock_CallPreProcessCallbacks(swigCPtr, numSamples, sampleRateHz, sliceIndex, subslice, lastSubslice);
  }

  public bool ProcessCallWillProduceSilence() {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_InstrumentHandleLock_ProcessCallWillProduceSilence(swigCPtr);
    return ret;
  }

  public void ResetInstrumentState() {
    DaldalinAudioPluginPINVOKE.CSharp_InstrumentHandleLock_ResetInstrumentState(swigCPtr);
  }

  /// <summary>
  /// MIDI values travel as sbyte, so note, velocity and channel numbers above 127 cannot be passed
  /// in.
  /// </summary>
  public void NoteOn(sbyte midiNoteNumber, sbyte velocity, sbyte midiChannel, float msOffset) {
    DaldalinAudioPluginPINVOKE.CSharp_InstrumentHandleLock_NoteOn__SWIG_0(swigCPtr, midiNoteNumber, velocity, midiChannel, msOffset);
  }

  /// <summary>
  /// Omits msOffset; the native entry point chosen for this overload decides what offset applies.
  /// </summary>
  public void NoteOn(sbyte midiNoteNumber, sbyte velocity, sbyte midiChannel) {
    DaldalinAudioPluginPINVOKE.CSharp_InstrumentHandleLock_NoteOn__SWIG_1(swigCPtr, midiNoteNumber, velocity, midiChannel);
  }

  /// <summary>
  /// Omits both channel and offset, which the native overload supplies.
  /// </summary>
  public void NoteOn(sbyte midiNoteNumber, sbyte velocity) {
    DaldalinAudioPluginPINVOKE.CSharp_InstrumentHandleLock_NoteOn__SWIG_2(swigCPtr, midiNoteNumber, velocity);
  }

  public void NoteOff(sbyte midiNoteNumber, sbyte midiChannel) {
    DaldalinAudioPluginPINVOKE.CSharp_InstrumentHandleLock_NoteOff__SWIG_0(swigCPtr, midiNoteNumber, midiChannel);
  }

  public void NoteOff(sbyte midiNoteNumber) {
    DaldalinAudioPluginPINVOKE.CSharp_InstrumentHandleLock_NoteOff__SWIG_1(swigCPtr, midiNoteNumber);
  }

  public void SetExtraPitchBend(float semitones, sbyte midiChannel) {
    DaldalinAudioPluginPINVOKE.CSharp_InstrumentHandleLock_SetExtraPitchBend__SWIG_0(swigCPtr, semitones, midiChannel);
  }

  public void SetExtraPitchBend(float semitones) {
    DaldalinAudioPluginPINVOKE.CSharp_InstrumentHandleLock_SetExtraPitchBend__SWIG_1(swigCPtr, semitones);
  }

  public void SetPitchBend(float value, sbyte midiChannel) {
    DaldalinAudioPluginPINVOKE.CSharp_InstrumentHandleLock_SetPitchBend__SWIG_0(swigCPtr, value, midiChannel);
  }

  public void SetPitchBend(float value) {
    DaldalinAudioPluginPINVOKE.CSharp_InstrumentHandleLock_SetPitchBend__SWIG_1(swigCPtr, value);
  }

  public float GetPitchBend(sbyte midiChannel) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_InstrumentHandleLock_GetPitchBend__SWIG_0(swigCPtr, midiChannel);
    return ret;
  }

  public float GetPitchBend() {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_InstrumentHandleLock_GetPitchBend__SWIG_1(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The enum is cast to int for marshalling, so its numeric values must match the native
  /// controller ids.
  /// </summary>
  public void SetController(VirtualInstrument.ControllerID controller, sbyte msb, sbyte lsb, sbyte midiChannel) {
    DaldalinAudioPluginPINVOKE.CSharp_InstrumentHandleLock_SetController__SWIG_0(swigCPtr, (int)controller, msb, lsb, midiChannel);
  }

  public void SetController(VirtualInstrument.ControllerID controller, sbyte msb, sbyte lsb) {
    DaldalinAudioPluginPINVOKE.CSharp_InstrumentHandleLock_SetController__SWIG_1(swigCPtr, (int)controller, msb, lsb);
  }

  /// <summary>
  /// The float overloads set a controller by a single value instead of separate msb and lsb bytes.
  /// </summary>
  public void SetController(VirtualInstrument.ControllerID controller, float value, sbyte midiChannel) {
    DaldalinAudioPluginPINVOKE.CSharp_InstrumentHandleLock_SetController__SWIG_2(swigCPtr, (int)controller, value, midiChannel);
  }

  public void SetController(VirtualInstrument.ControllerID controller, float value) {
    DaldalinAudioPluginPINVOKE.CSharp_InstrumentHandleLock_SetController__SWIG_3(swigCPtr, (int)controller, value);
  }

  public float GetController(VirtualInstrument.ControllerID controller, sbyte midiChannel) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_InstrumentHandleLock_GetController__SWIG_0(swigCPtr, (int)controller, midiChannel);
    return ret;
  }

  public float GetController(VirtualInstrument.ControllerID controller) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_InstrumentHandleLock_GetController__SWIG_1(swigCPtr, (int)controller);
    return ret;
  }

  public void KillAllVoices() {
    DaldalinAudioPluginPINVOKE.CSharp_InstrumentHandleLock_KillAllVoices(swigCPtr);
  }

  public void AllNotesOff() {
    DaldalinAudioPluginPINVOKE.CSharp_InstrumentHandleLock_AllNotesOff(swigCPtr);
  }

  public void SetBeat(float beat) {
    DaldalinAudioPluginPINVOKE.CSharp_InstrumentHandleLock_SetBeat(swigCPtr, beat);
  }

  public void SetTempo(float bpm) {
    DaldalinAudioPluginPINVOKE.CSharp_InstrumentHandleLock_SetTempo(swigCPtr, bpm);
  }

  /// <summary>
  /// Takes a raw MIDI message as status plus two data bytes, each limited to the sbyte range.
  /// </summary>
  public void HandleMidiMessage(sbyte status, sbyte data1, sbyte data2, float msOffset) {
    DaldalinAudioPluginPINVOKE.CSharp_InstrumentHandleLock_HandleMidiMessage__SWIG_0(swigCPtr, status, data1, data2, msOffset);
  }

  public void HandleMidiMessage(sbyte status, sbyte data1, sbyte data2) {
    DaldalinAudioPluginPINVOKE.CSharp_InstrumentHandleLock_HandleMidiMessage__SWIG_1(swigCPtr, status, data1, data2);
  }

  public int GetMaxNumVoices() {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_InstrumentHandleLock_GetMaxNumVoices(swigCPtr);
    return ret;
  }

  public int GetNumVoicesInUse() {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_InstrumentHandleLock_GetNumVoicesInUse(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Both values are written back through ref; whatever the caller puts in them beforehand is
  /// passed to native code, which overwrites them.
  /// </summary>
  public void GetVoiceUsage(ref int current, ref int peak) {
    DaldalinAudioPluginPINVOKE.CSharp_InstrumentHandleLock_GetVoiceUsage(swigCPtr, ref current, ref peak);
  }

  public void ClearPeakVoiceUsage() {
    DaldalinAudioPluginPINVOKE.CSharp_InstrumentHandleLock_ClearPeakVoiceUsage(swigCPtr);
  }

  public bool ShouldPrintMidiActivity() {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_InstrumentHandleLock_ShouldPrintMidiActivity(swigCPtr);
    return ret;
  }

  public void SetShouldPrintMidiActivity(bool shouldPrint) {
    DaldalinAudioPluginPINVOKE.CSharp_InstrumentHandleLock_SetShouldPrintMidiActivity(swigCPtr, shouldPrint);
  }

  /// <summary>
  /// The string is marshalled across to native code; its encoding is set by the P/Invoke
  /// declaration.
  /// </summary>
  public void SetName(string name) {
    DaldalinAudioPluginPINVOKE.CSharp_InstrumentHandleLock_SetName(swigCPtr, name);
  }

  public string GetName() {
    string ret = DaldalinAudioPluginPINVOKE.CSharp_InstrumentHandleLock_GetName(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Reports current and peak processing time in milliseconds through ref, in the same way as
  /// GetVoiceUsage.
  /// </summary>
  public void GetProcessingTimeMs(ref double current, ref double peak) {
    DaldalinAudioPluginPINVOKE.CSharp_InstrumentHandleLock_GetProcessingTimeMs(swigCPtr, ref current, ref peak);
  }

  public void ClearPeakProcessingTime() {
    DaldalinAudioPluginPINVOKE.CSharp_InstrumentHandleLock_ClearPeakProcessingTime(swigCPtr);
  }

  /// <summary>
  /// Reads the peak without resetting it, unlike ClearPeakProcessingTime.
  /// </summary>
  public double PeekAtPeakProcessingTime() {
    double ret = DaldalinAudioPluginPINVOKE.CSharp_InstrumentHandleLock_PeekAtPeakProcessingTime(swigCPtr);
    return ret;
  }

  /// <summary>
  /// seconds is passed to the native side along with the target volume.
  /// </summary>
  public void SetMidiChannelVolume(float vol, float seconds, sbyte midiChannel) {
    DaldalinAudioPluginPINVOKE.CSharp_InstrumentHandleLock_SetMidiChannelVolume__SWIG_0(swigCPtr, vol, seconds, midiChannel);
  }

  public void SetMidiChannelVolume(float vol, float seconds) {
    DaldalinAudioPluginPINVOKE.CSharp_InstrumentHandleLock_SetMidiChannelVolume__SWIG_1(swigCPtr, vol, seconds);
  }

  public void SetMidiChannelVolume(float vol) {
    DaldalinAudioPluginPINVOKE.CSharp_InstrumentHandleLock_SetMidiChannelVolume__SWIG_2(swigCPtr, vol);
  }

  public float GetMidiChannelVolume(sbyte midiChannel) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_InstrumentHandleLock_GetMidiChannelVolume__SWIG_0(swigCPtr, midiChannel);
    return ret;
  }

  public float GetMidiChannelVolume() {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_InstrumentHandleLock_GetMidiChannelVolume__SWIG_1(swigCPtr);
    return ret;
  }

  public void SetMidiChannelGain(float gain, float seconds, sbyte midiChannel) {
    DaldalinAudioPluginPINVOKE.CSharp_InstrumentHandleLock_SetMidiChannelGain__SWIG_0(swigCPtr, gain, seconds, midiChannel);
  }

  public void SetMidiChannelGain(float gain, float seconds) {
    DaldalinAudioPluginPINVOKE.CSharp_InstrumentHandleLock_SetMidiChannelGain__SWIG_1(swigCPtr, gain, seconds);
  }

  public void SetMidiChannelGain(float gain) {
    DaldalinAudioPluginPINVOKE.CSharp_InstrumentHandleLock_SetMidiChannelGain__SWIG_2(swigCPtr, gain);
  }

  public float GetMidiChannelGain(sbyte midiChannel) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_InstrumentHandleLock_GetMidiChannelGain__SWIG_0(swigCPtr, midiChannel);
    return ret;
  }

  public float GetMidiChannelGain() {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_InstrumentHandleLock_GetMidiChannelGain__SWIG_1(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The channel-less overloads of the mute, gain and volume calls use separate native entry
  /// points, so which channels they touch is decided natively.
  /// </summary>
  public void SetMidiChannelMute(bool mute, sbyte midiChannel) {
    DaldalinAudioPluginPINVOKE.CSharp_InstrumentHandleLock_SetMidiChannelMute__SWIG_0(swigCPtr, mute, midiChannel);
  }

  public void SetMidiChannelMute(bool mute) {
    DaldalinAudioPluginPINVOKE.CSharp_InstrumentHandleLock_SetMidiChannelMute__SWIG_1(swigCPtr, mute);
  }

  public bool GetMidiChannelMute(sbyte midiChannel) {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_InstrumentHandleLock_GetMidiChannelMute__SWIG_0(swigCPtr, midiChannel);
    return ret;
  }

  public bool GetMidiChannelMute() {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_InstrumentHandleLock_GetMidiChannelMute__SWIG_1(swigCPtr);
    return ret;
  }
}

}
