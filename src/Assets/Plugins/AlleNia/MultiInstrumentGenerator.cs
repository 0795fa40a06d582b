/*
 * Wraps a native multi-instrument generator so managed code can drive it through
 * DaldalinAudioPluginPINVOKE. Each method forwards its arguments to a matching native entry point
 * and returns the native result unchanged, with enums cast to int and other wrappers turned into
 * HandleRefs by their getCPtr. The constructor gives the base InstrumentGenerator the upcast
 * pointer and keeps its own handle for this type, so both layers address the same native object.
 * Overloads that drop trailing arguments each call a separate native entry point rather than
 * filling in defaults here. Dispose frees the native object only when this wrapper owns it, then
 * clears the handle and passes on to the base.
 */
namespace Daldalin.Audio {
public class MultiInstrumentGenerator : InstrumentGenerator {
	/// <summary>
	/// Handle to the native instance as this derived type, kept apart from the base's upcast
	/// pointer. Dispose resets it to a zero handle.
	/// </summary>
	private System.Runtime.InteropServices.HandleRef swigCPtr;
	
	/// <summary>
	/// cMemoryOwn decides whether Dispose deletes the native object. Generators handed out by
	/// MultiInstrumentGeneratorManager.AllocateGenerator are built with false, so disposing them
	/// leaves the native generator alive.
	/// </summary>
	internal MultiInstrumentGenerator(System.IntPtr cPtr, bool cMemoryOwn) : base(DaldalinAudioPluginPINVOKE.CSharp_MultiInstrumentGeneratorUpcast(cPtr), cMemoryOwn) {
		// HandleRef ties the pointer to this wrapper, so the wrapper stays reachable while a
		// native call made with it is running.
		swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
	}
	
	/// <summary>
	/// Lets other wrappers pass this object to native calls. A null wrapper becomes a zero pointer
	/// instead of throwing, so native code receives null for an absent argument.
	/// </summary>
	internal static System.Runtime.InteropServices.HandleRef getCPtr(MultiInstrumentGenerator obj) {
		return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
	}
	
	/// <summary>
	/// Runs only if Dispose was never called, because Dispose suppresses finalization.
	/// </summary>
	~MultiInstrumentGenerator() {
		Dispose();
	}
	
	public override void Dispose() {
		// Locking on the instance keeps two concurrent Dispose calls from both reaching the native
		// delete.
		lock(this) {
			// Deletes only when the handle is non-zero and this wrapper owns the memory. Clearing
			// the flag first makes a repeated Dispose skip the delete.
			if(swigCPtr.Handle != System.IntPtr.Zero && swigCMemOwn) {
				swigCMemOwn = false;
				DaldalinAudioPluginPINVOKE.CSharp_delete_MultiInstrumentGenerator(swigCPtr);
			}
			// After this, any call through the wrapper passes a zero pointer to native code.
			swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
			System.GC.SuppressFinalize(this);
			// The base releases its own state even when this wrapper never owned the native
			// memory.
			base.Dispose();
		}
	}
	
	/// <summary>
	/// The manager is passed by its pointer, so a null manager arrives at native code as a zero
	/// pointer.
	/// </summary>
	public virtual void Init(AudioGeneratorManager manager, int index) {
		DaldalinAudioPluginPINVOKE.CSharp_MultiInstrumentGenerator_Init(swigCPtr, AudioGeneratorManager.getCPtr(manager), index);
	}
	
	public virtual void Pause() {
		DaldalinAudioPluginPINVOKE.CSharp_MultiInstrumentGenerator_Pause(swigCPtr);
	}
	
	public virtual void Continue() {
		DaldalinAudioPluginPINVOKE.CSharp_MultiInstrumentGenerator_Continue(swigCPtr);
	}
	
	public virtual void Stop() {
		DaldalinAudioPluginPINVOKE.CSharp_MultiInstrumentGenerator_Stop(swigCPtr);
	}
	
	public virtual void Kill() {
		DaldalinAudioPluginPINVOKE.CSharp_MultiInstrumentGenerator_Kill(swigCPtr);
	}
	
	public virtual float GetElapsedMs() {
		float ret = DaldalinAudioPluginPINVOKE.CSharp_MultiInstrumentGenerator_GetElapsedMs(swigCPtr);
		return ret;
	}
	
	public virtual float GetTimelineMs() {
		float ret = DaldalinAudioPluginPINVOKE.CSharp_MultiInstrumentGenerator_GetTimelineMs(swigCPtr);
		return ret;
	}
	
	public virtual void SeekToMs(float positionMs) {
		DaldalinAudioPluginPINVOKE.CSharp_MultiInstrumentGenerator_SeekToMs(swigCPtr, positionMs);
	}
	
	/// <summary>
	/// option is sent as its integer value, so the enum numbering must match the native side. The
	/// two shorter overloads below call their own native entry points.
	/// </summary>
	public virtual void SetGain(float gain, float ramp_seconds, AudioGenerator.PostFadeOption option) {
		DaldalinAudioPluginPINVOKE.CSharp_MultiInstrumentGenerator_SetGain__SWIG_0(swigCPtr, gain, ramp_seconds, (int)option);
	}
	
	public virtual void SetGain(float gain, float ramp_seconds) {
		DaldalinAudioPluginPINVOKE.CSharp_MultiInstrumentGenerator_SetGain__SWIG_1(swigCPtr, gain, ramp_seconds);
	}
	
	public virtual void SetGain(float gain) {
		DaldalinAudioPluginPINVOKE.CSharp_MultiInstrumentGenerator_SetGain__SWIG_2(swigCPtr, gain);
	}
	
	public virtual float GetGain() {
		float ret = DaldalinAudioPluginPINVOKE.CSharp_MultiInstrumentGenerator_GetGain(swigCPtr);
		return ret;
	}
	
	public virtual void SetMute(bool mute) {
		DaldalinAudioPluginPINVOKE.CSharp_MultiInstrumentGenerator_SetMute(swigCPtr, mute);
	}
	
	public virtual bool GetMute() {
		bool ret = DaldalinAudioPluginPINVOKE.CSharp_MultiInstrumentGenerator_GetMute(swigCPtr);
		return ret;
	}

	/// <summary>
	/// The parameter name is marshalled as a string with no null or empty check here.
	/// </summary>
	public virtual void SetParameter(string parameter, float value) {
		DaldalinAudioPluginPINVOKE.CSharp_MultiInstrumentGenerator_SetParameter(swigCPtr, parameter, value);
	}

	public override void ResetInstrumentState() {
		DaldalinAudioPluginPINVOKE.CSharp_MultiInstrumentGenerator_ResetInstrumentState(swigCPtr);
	}
	
	/// <summary>
	/// sbyte holds -128 to 127, which covers the MIDI range 0 to 127. Negative values are passed
	/// through without any check here.
	/// </summary>
	public override void NoteOn(sbyte midiNoteNumber, sbyte velocity, sbyte midiChannel, float msOffset) {
		DaldalinAudioPluginPINVOKE.CSharp_MultiInstrumentGenerator_NoteOn__SWIG_0(swigCPtr, midiNoteNumber, velocity, midiChannel, msOffset);
	}
	
	public override void NoteOn(sbyte midiNoteNumber, sbyte velocity, sbyte midiChannel) {
		DaldalinAudioPluginPINVOKE.CSharp_MultiInstrumentGenerator_NoteOn__SWIG_1(swigCPtr, midiNoteNumber, velocity, midiChannel);
	}
	
	public override void NoteOn(sbyte midiNoteNumber, sbyte velocity) {
		DaldalinAudioPluginPINVOKE.CSharp_MultiInstrumentGenerator_NoteOn__SWIG_2(swigCPtr, midiNoteNumber, velocity);
	}
	
	public override void NoteOff(sbyte midiNoteNumber, sbyte midiChannel) {
		DaldalinAudioPluginPINVOKE.CSharp_MultiInstrumentGenerator_NoteOff__SWIG_0(swigCPtr, midiNoteNumber, midiChannel);
	}
	
	public override void NoteOff(sbyte midiNoteNumber) {
		DaldalinAudioPluginPINVOKE.CSharp_MultiInstrumentGenerator_NoteOff__SWIG_1(swigCPtr, midiNoteNumber);
	}
	
	public override void SetPitchBend(float value, sbyte midiChannel) {
		DaldalinAudioPluginPINVOKE.CSharp_MultiInstrumentGenerator_SetPitchBend__SWIG_0(swigCPtr, value, midiChannel);
	}
	
	public override void SetPitchBend(float value) {
		DaldalinAudioPluginPINVOKE.CSharp_MultiInstrumentGenerator_SetPitchBend__SWIG_1(swigCPtr, value);
	}
	
	public override float GetPitchBend(sbyte midiChannel) {
		float ret = DaldalinAudioPluginPINVOKE.CSharp_MultiInstrumentGenerator_GetPitchBend__SWIG_0(swigCPtr, midiChannel);
		return ret;
	}
	
	public override float GetPitchBend() {
		float ret = DaldalinAudioPluginPINVOKE.CSharp_MultiInstrumentGenerator_GetPitchBend__SWIG_1(swigCPtr);
		return ret;
	}
	
	/// <summary>
	/// The controller enum is cast to int, and msb and lsb travel as separate bytes, each able to
	/// hold a 0 to 127 data value.
	/// </summary>
	public override void SetController(VirtualInstrument.ControllerID controller, sbyte msb, sbyte lsb, sbyte midiChannel) {
		DaldalinAudioPluginPINVOKE.CSharp_MultiInstrumentGenerator_SetController__SWIG_0(swigCPtr, (int)controller, msb, lsb, midiChannel);
	}
	
	public override void SetController(VirtualInstrument.ControllerID controller, sbyte msb, sbyte lsb) {
		DaldalinAudioPluginPINVOKE.CSharp_MultiInstrumentGenerator_SetController__SWIG_1(swigCPtr, (int)controller, msb, lsb);
	}
	
	public override void KillAllVoices() {
		DaldalinAudioPluginPINVOKE.CSharp_MultiInstrumentGenerator_KillAllVoices(swigCPtr);
	}
	
	public override void AllNotesOff() {
		DaldalinAudioPluginPINVOKE.CSharp_MultiInstrumentGenerator_AllNotesOff(swigCPtr);
	}
	
	public override void SetTempo(float bpm) {
		DaldalinAudioPluginPINVOKE.CSharp_MultiInstrumentGenerator_SetTempo(swigCPtr, bpm);
	}
	
	public override int GetNumVoicesInUse() {
		int ret = DaldalinAudioPluginPINVOKE.CSharp_MultiInstrumentGenerator_GetNumVoicesInUse(swigCPtr);
		return ret;
	}
	
	public override void SetMidiChannelVolume(float vol, float seconds, sbyte midiChannel) {
		DaldalinAudioPluginPINVOKE.CSharp_MultiInstrumentGenerator_SetMidiChannelVolume__SWIG_0(swigCPtr, vol, seconds, midiChannel);
	}
	
	public override void SetMidiChannelVolume(float vol, float seconds) {
		DaldalinAudioPluginPINVOKE.CSharp_MultiInstrumentGenerator_SetMidiChannelVolume__SWIG_1(swigCPtr, vol, seconds);
	}
	
	public override void SetMidiChannelVolume(float vol) {
		DaldalinAudioPluginPINVOKE.CSharp_MultiInstrumentGenerator_SetMidiChannelVolume__SWIG_2(swigCPtr, vol);
	}
	
	public override float GetMidiChannelVolume(sbyte midiChannel) {
		float ret = DaldalinAudioPluginPINVOKE.CSharp_MultiInstrumentGenerator_GetMidiChannelVolume__SWIG_0(swigCPtr, midiChannel);
		return ret;
	}
	
	public override float GetMidiChannelVolume() {
		float ret = DaldalinAudioPluginPINVOKE.CSharp_MultiInstrumentGenerator_GetMidiChannelVolume__SWIG_1(swigCPtr);
		return ret;
	}
	
	public override void SetMidiChannelGain(float gain, float seconds, sbyte midiChannel) {
		DaldalinAudioPluginPINVOKE.CSharp_MultiInstrumentGenerator_SetMidiChannelGain__SWIG_0(swigCPtr, gain, seconds, midiChannel);
	}
	
	public override void SetMidiChannelGain(float gain, float seconds) {
		DaldalinAudioPluginPINVOKE.CSharp_MultiInstrumentGenerator_SetMidiChannelGain__SWIG_1(swigCPtr, gain, seconds);
	}
	
	public override void SetMidiChannelGain(float gain) {
		DaldalinAudioPluginPINVOKE.CSharp_MultiInstrumentGenerator_SetMidiChannelGain__SWIG_2(swigCPtr, gain);
	}
	
	public override float GetMidiChannelGain(sbyte midiChannel) {
		float ret = DaldalinAudioPluginPINVOKE.CSharp_MultiInstrumentGenerator_GetMidiChannelGain__SWIG_0(swigCPtr, midiChannel);
		return ret;
	}
	
	public override float GetMidiChannelGain() {
		float ret = DaldalinAudioPluginPINVOKE.CSharp_MultiInstrumentGenerator_GetMidiChannelGain__SWIG_1(swigCPtr);
		return ret;
	}
	
	public override void SetMidiChannelMute(bool mute, sbyte midiChannel) {
		DaldalinAudioPluginPINVOKE.CSharp_MultiInstrumentGenerator_SetMidiChannelMute__SWIG_0(swigCPtr, mute, midiChannel);
	}
	
	public override void SetMidiChannelMute(bool mute) {
		DaldalinAudioPluginPINVOKE.CSharp_MultiInstrumentGenerator_SetMidiChannelMute__SWIG_1(swigCPtr, mute);
	}
	
	public override bool GetMidiChannelMute(sbyte midiChannel) {
		bool ret = DaldalinAudioPluginPINVOKE.CSharp_MultiInstrumentGenerator_GetMidiChannelMute__SWIG_0(swigCPtr, midiChannel);
		return ret;
	}
	
	public override bool GetMidiChannelMute() {
		bool ret = DaldalinAudioPluginPINVOKE.CSharp_MultiInstrumentGenerator_GetMidiChannelMute__SWIG_1(swigCPtr);
		return ret;
	}
	
	/// <summary>
	/// Only the client's native pointer is passed. This wrapper stores no managed reference to it,
	/// so keeping the client alive while it is registered is the caller's job.
	/// </summary>
	public override void AddAudioThreadClient(AudioBusCallable client) {
		DaldalinAudioPluginPINVOKE.CSharp_MultiInstrumentGenerator_AddAudioThreadClient(swigCPtr, AudioBusCallable.getCPtr(client));
	}
	
	public override void RemoveAudioThreadClient(AudioBusCallable client) {
		DaldalinAudioPluginPINVOKE.CSharp_MultiInstrumentGenerator_RemoveAudioThreadClient(swigCPtr, AudioBusCallable.getCPtr(client));
	}
	
	/// <summary>
	/// The channel is an int here, unlike the sbyte channels of the note methods. A null instrument
	/// is sent as a zero pointer.
	/// </summary>
	public void SetInstrument(int midiChannel, InstrumentGenerator instrument) {
		DaldalinAudioPluginPINVOKE.CSharp_MultiInstrumentGenerator_SetInstrument(swigCPtr, midiChannel, InstrumentGenerator.getCPtr(instrument));
	}
	
	public void SetInstrumentName(int midiChannel, string name) {
		DaldalinAudioPluginPINVOKE.CSharp_MultiInstrumentGenerator_SetInstrumentName(swigCPtr, midiChannel, name);
	}
	
	public string GetInstrumentName(int midiChannel) {
		string ret = DaldalinAudioPluginPINVOKE.CSharp_MultiInstrumentGenerator_GetInstrumentName(swigCPtr, midiChannel);
		return ret;
	}
	
	/// <summary>
	/// Looks up a channel by the name stored with SetInstrumentName. The value returned for an
	/// unknown name comes from native code.
	/// </summary>
	public int FindInstrumentChannel(string name) {
		int ret = DaldalinAudioPluginPINVOKE.CSharp_MultiInstrumentGenerator_FindInstrumentChannel(swigCPtr, name);
		return ret;
	}
}

}
