/*
 * Wraps a native music-handle object in a managed class whose members each forward to a matching
 * DaldalinAudioPluginPINVOKE entry point, passing the stored handle as the first argument. The
 * three public constructors create a native object that the wrapper owns. The internal constructor
 * lets other wrappers adopt an existing pointer, with or without ownership. Pointers returned by
 * native calls become non-owning MusicGenerator, MusicTimelineGenerator or Scheduler wrappers, or
 * null for a zero pointer. Dispose or the finalizer frees an owned native object once, then zeroes
 * the handle, so any later call passes a zero pointer.
 */
namespace Daldalin.Audio {
using System;
using System.Runtime.InteropServices;

public class MusicHandleLock : IDisposable {
  /// <summary>
  /// Native pointer paired with this wrapper; HandleRef keeps the wrapper from being collected
  /// while a native call that received it is still running, so the finalizer cannot free the object
  /// mid-call.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True while Dispose is responsible for deleting the native object; it is protected, so derived
  /// classes can read and clear it too.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing pointer; passing false means disposal only zeroes the handle and leaves the
  /// native object alone.
  /// </summary>
  internal MusicHandleLock(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Creates a fresh native object and takes ownership of it.
  /// </summary>
  public MusicHandleLock() : this(DaldalinAudioPluginPINVOKE.CSharp_new_MusicHandleLock__SWIG_0(), true) {
  }

  /// <summary>
  /// Copies from the native object behind orig, and a null orig sends a zero pointer. The
  /// pending-exception check runs after the chained constructor has stored the new pointer, so a
  /// native failure surfaces as a managed exception from this constructor.
  /// </summary>
  public MusicHandleLock(MusicHandleLock orig) : this(DaldalinAudioPluginPINVOKE.CSharp_new_MusicHandleLock__SWIG_1(MusicHandleLock.getCPtr(orig)), true) {
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds an owned native object from the numeric value h, passed through unchanged.
  /// </summary>
  public MusicHandleLock(uint h) : this(DaldalinAudioPluginPINVOKE.CSharp_new_MusicHandleLock__SWIG_2(h), true) {
  }

  /// <summary>
  /// Lets other wrappers pass this object to native calls; null maps to a HandleRef with a zero
  /// pointer, which is how a null argument reaches native code as a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(MusicHandleLock obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs Dispose only when the object is collected without an earlier explicit Dispose, since
  /// Dispose suppresses finalization.
  /// </summary>
  ~MusicHandleLock() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock makes the ownership test, the delete and the reset one step, so an explicit Dispose
    // and the finalizer cannot both pass the test.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        // The flag is cleared before the delete, so a repeated Dispose finds it false and cannot
        // free the same object twice.
        swigCMemOwn = false;
        DaldalinAudioPluginPINVOKE.CSharp_delete_MusicHandleLock(swigCPtr);
      }
      // The handle is zeroed even for non-owning wrappers, so every later member call passes a
      // zero pointer rather than a stale one.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      // After an explicit Dispose the finalizer would have nothing left to do, so it is skipped.
      GC.SuppressFinalize(this);
    }
  }

  public void Release() {
    DaldalinAudioPluginPINVOKE.CSharp_MusicHandleLock_Release(swigCPtr);
  }

  public MusicGenerator __deref__() {
    IntPtr cPtr = DaldalinAudioPluginPINVOKE.CSharp_MusicHandleLock___deref__(swigCPtr);
    // A new non-owning wrapper is built on every call, so two calls give distinct managed objects,
    // and disposing either one deletes nothing.
    MusicGenerator ret = (cPtr == IntPtr.Zero) ? null : new MusicGenerator(cPtr, false);
    return ret;
  }

  public MusicGenerator AsMusicGenerator() {
    IntPtr cPtr = DaldalinAudioPluginPINVOKE.CSharp_MusicHandleLock_AsMusicGenerator(swigCPtr);
    MusicGenerator ret = (cPtr == IntPtr.Zero) ? null : new MusicGenerator(cPtr, false);
    return ret;
  }

  public bool OK() {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_MusicHandleLock_OK(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The setter sends the generator's pointer, or a zero pointer for null. The getter builds a
  /// fresh non-owning wrapper on each read, so object.ReferenceEquals on two reads is false even
  /// for the same native generator.
  /// </summary>
  public MusicGenerator mContainer {
    set {
      DaldalinAudioPluginPINVOKE.CSharp_MusicHandleLock_mContainer_set(swigCPtr, MusicGenerator.getCPtr(value));
    } 
    get {
      IntPtr cPtr = DaldalinAudioPluginPINVOKE.CSharp_MusicHandleLock_mContainer_get(swigCPtr);
      MusicGenerator ret = (cPtr == IntPtr.Zero) ? null : new MusicGenerator(cPtr, false);
      return ret;
    } 
  }

  public MusicTimelineGenerator GetMusicTimelineGenerator() {
    IntPtr cPtr = DaldalinAudioPluginPINVOKE.CSharp_MusicHandleLock_GetMusicTimelineGenerator(swigCPtr);
    // A zero pointer yields null; any other value gets a non-owning wrapper that this handle does
    // not track.
    MusicTimelineGenerator ret = (cPtr == IntPtr.Zero) ? null : new MusicTimelineGenerator(cPtr, false);
    return ret;
  }

  public void Pause() {
    DaldalinAudioPluginPINVOKE.CSharp_MusicHandleLock_Pause(swigCPtr);
  }

  public void Stop() {
    DaldalinAudioPluginPINVOKE.CSharp_MusicHandleLock_Stop(swigCPtr);
  }

  public void Kill() {
    DaldalinAudioPluginPINVOKE.CSharp_MusicHandleLock_Kill(swigCPtr);
  }

  public void Continue() {
    DaldalinAudioPluginPINVOKE.CSharp_MusicHandleLock_Continue(swigCPtr);
  }

  public bool ReadyToPlay() {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_MusicHandleLock_ReadyToPlay(swigCPtr);
    return ret;
  }

  public int GetCurrentContentTick() {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_MusicHandleLock_GetCurrentContentTick(swigCPtr);
    return ret;
  }

  public int GetCurrentSongTick() {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_MusicHandleLock_GetCurrentSongTick(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Both parameters are ref, so the caller must initialize them; the native call receives their
  /// addresses and can write the loop range into them.
  /// </summary>
  public void GetLastLoopTicks(ref int from, ref int to) {
    DaldalinAudioPluginPINVOKE.CSharp_MusicHandleLock_GetLastLoopTicks(swigCPtr, ref from, ref to);
  }

  public int WrapTick(int tick) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_MusicHandleLock_WrapTick(swigCPtr, tick);
    return ret;
  }

  public SongPos GetCurrentSongPos() {
    // Unlike the pointer-returning members, this wrapper is built with ownership set, so its
    // native value belongs to the returned SongPos and not to this handle.
    SongPos ret = new SongPos(DaldalinAudioPluginPINVOKE.CSharp_MusicHandleLock_GetCurrentSongPos(swigCPtr), true);
    return ret;
  }

  public string GetCurrentSectionName() {
    string ret = DaldalinAudioPluginPINVOKE.CSharp_MusicHandleLock_GetCurrentSectionName(swigCPtr);
    return ret;
  }

  public int GetCurrentSectionIndex() {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_MusicHandleLock_GetCurrentSectionIndex(swigCPtr);
    return ret;
  }

  public float GetCurrentBPM() {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_MusicHandleLock_GetCurrentBPM(swigCPtr);
    return ret;
  }

  public int GetNumSections() {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_MusicHandleLock_GetNumSections(swigCPtr);
    return ret;
  }

  public string GetSectionName(int sectionIndex) {
    string ret = DaldalinAudioPluginPINVOKE.CSharp_MusicHandleLock_GetSectionName(swigCPtr, sectionIndex);
    return ret;
  }

  public string GetSectionNameAtTick(int tick) {
    string ret = DaldalinAudioPluginPINVOKE.CSharp_MusicHandleLock_GetSectionNameAtTick(swigCPtr, tick);
    return ret;
  }

  public int GetSectionIndexAtTick(int tick) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_MusicHandleLock_GetSectionIndexAtTick(swigCPtr, tick);
    return ret;
  }

  public int FindSectionIndex(string name) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_MusicHandleLock_FindSectionIndex(swigCPtr, name);
    return ret;
  }

  public int GetSectionTick(string name) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_MusicHandleLock_GetSectionTick(swigCPtr, name);
    return ret;
  }

  public float GetTempoBPM(int contentTick) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_MusicHandleLock_GetTempoBPM__SWIG_0(swigCPtr, contentTick);
    return ret;
  }

  /// <summary>
  /// This overload has no contentTick and calls its own native entry point, so no default tick is
  /// filled in on the managed side.
  /// </summary>
  public float GetTempoBPM() {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_MusicHandleLock_GetTempoBPM__SWIG_1(swigCPtr);
    return ret;
  }

  public int GetLengthMeasures() {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_MusicHandleLock_GetLengthMeasures(swigCPtr);
    return ret;
  }

  public int GetLengthTicks() {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_MusicHandleLock_GetLengthTicks(swigCPtr);
    return ret;
  }

  public int GetCountInMeasures() {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_MusicHandleLock_GetCountInMeasures(swigCPtr);
    return ret;
  }

  public int GetCountInTicks() {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_MusicHandleLock_GetCountInTicks(swigCPtr);
    return ret;
  }

  /// <summary>
  /// This property, like kNoSectionIndex, kAllTracks and kSlopTicks, is read from native code
  /// through this instance's handle on every access and never cached, so after Dispose it is read
  /// through a zero pointer.
  /// </summary>
  public int kWholeSongSectionIndex { get { return DaldalinAudioPluginPINVOKE.CSharp_MusicHandleLock_kWholeSongSectionIndex_get(swigCPtr); } }

  public int kNoSectionIndex { get { return DaldalinAudioPluginPINVOKE.CSharp_MusicHandleLock_kNoSectionIndex_get(swigCPtr); } }

  public bool LoopSection(int sectionIndex, MusicGenerator.LoopFlags method) {
    // The LoopFlags value is cast to int, so a value without a named member is passed through
    // unchecked.
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_MusicHandleLock_LoopSection__SWIG_0(swigCPtr, sectionIndex, (int)method);
    return ret;
  }

  public bool LoopSection(int sectionIndex) {
    // Overloads without a LoopFlags argument call separate native entry points instead of
    // supplying a flag value here.
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_MusicHandleLock_LoopSection__SWIG_1(swigCPtr, sectionIndex);
    return ret;
  }

  public bool LoopSection(string sectionName, MusicGenerator.LoopFlags method) {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_MusicHandleLock_LoopSection__SWIG_2(swigCPtr, sectionName, (int)method);
    return ret;
  }

  public bool LoopSection(string sectionName) {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_MusicHandleLock_LoopSection__SWIG_3(swigCPtr, sectionName);
    return ret;
  }

  public bool Loop(int fromTick, int toTick, MusicGenerator.LoopFlags method) {
    // fromTick and toTick are sent as given, with no ordering or range check in managed code.
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_MusicHandleLock_Loop__SWIG_0(swigCPtr, fromTick, toTick, (int)method);
    return ret;
  }

  public bool Loop(int fromTick, int toTick) {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_MusicHandleLock_Loop__SWIG_1(swigCPtr, fromTick, toTick);
    return ret;
  }

  public void ClearLoop(bool ignoreLookAhead) {
    DaldalinAudioPluginPINVOKE.CSharp_MusicHandleLock_ClearLoop(swigCPtr, ignoreLookAhead);
  }

  public void SeekToContentTick(int tick) {
    DaldalinAudioPluginPINVOKE.CSharp_MusicHandleLock_SeekToContentTick(swigCPtr, tick);
  }

  public void SeekToSongTick(int tick) {
    DaldalinAudioPluginPINVOKE.CSharp_MusicHandleLock_SeekToSongTick(swigCPtr, tick);
  }

  public bool RegisterHiResMidiPlayCursor(MidiPlayCursor playCursor) {
    // Only the cursor's pointer is sent, and a null cursor goes as a zero pointer. This wrapper
    // keeps no managed reference to playCursor, so nothing here extends its lifetime while it is
    // registered.
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_MusicHandleLock_RegisterHiResMidiPlayCursor(swigCPtr, MidiPlayCursor.getCPtr(playCursor));
    return ret;
  }

  public bool RegisterLowResMidiPlayCursor(MidiPlayCursor playCursor) {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_MusicHandleLock_RegisterLowResMidiPlayCursor(swigCPtr, MidiPlayCursor.getCPtr(playCursor));
    return ret;
  }

  public void UnregisterMidiPlayCursor(MidiPlayCursor playCursor) {
    // A null playCursor sends a zero pointer here as well.
    DaldalinAudioPluginPINVOKE.CSharp_MusicHandleLock_UnregisterMidiPlayCursor(swigCPtr, MidiPlayCursor.getCPtr(playCursor));
  }

  public int GetNumTracks() {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_MusicHandleLock_GetNumTracks(swigCPtr);
    return ret;
  }

  public string GetTrackName(int index) {
    string ret = DaldalinAudioPluginPINVOKE.CSharp_MusicHandleLock_GetTrackName(swigCPtr, index);
    return ret;
  }

  public int FindTrackIndex(string name) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_MusicHandleLock_FindTrackIndex(swigCPtr, name);
    return ret;
  }

  public int kAllTracks { get { return DaldalinAudioPluginPINVOKE.CSharp_MusicHandleLock_kAllTracks_get(swigCPtr); } }

  public void SetTrackMute(int index, bool muted) {
    DaldalinAudioPluginPINVOKE.CSharp_MusicHandleLock_SetTrackMute(swigCPtr, index, muted);
  }

  public bool GetTrackMute(int index) {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_MusicHandleLock_GetTrackMute(swigCPtr, index);
    return ret;
  }

  public void SetTrackDb(int index, float dB, float sec) {
    // The two-argument overload below omits sec and calls its own entry point; the gain overloads
    // follow the same pattern.
    DaldalinAudioPluginPINVOKE.CSharp_MusicHandleLock_SetTrackDb__SWIG_0(swigCPtr, index, dB, sec);
  }

  public void SetTrackDb(int index, float dB) {
    DaldalinAudioPluginPINVOKE.CSharp_MusicHandleLock_SetTrackDb__SWIG_1(swigCPtr, index, dB);
  }

  public float GetTrackDb(int index) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_MusicHandleLock_GetTrackDb(swigCPtr, index);
    return ret;
  }

  public void SetTrackGain(int index, float gain, float sec) {
    DaldalinAudioPluginPINVOKE.CSharp_MusicHandleLock_SetTrackGain__SWIG_0(swigCPtr, index, gain, sec);
  }

  public void SetTrackGain(int index, float gain) {
    DaldalinAudioPluginPINVOKE.CSharp_MusicHandleLock_SetTrackGain__SWIG_1(swigCPtr, index, gain);
  }

  public float GetTrackGain(int index) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_MusicHandleLock_GetTrackGain(swigCPtr, index);
    return ret;
  }

  public Scheduler GetScheduler() {
    IntPtr cPtr = DaldalinAudioPluginPINVOKE.CSharp_MusicHandleLock_GetScheduler(swigCPtr);
    // The Scheduler wrapper is non-owning, and a new one is built on each call.
    Scheduler ret = (cPtr == IntPtr.Zero) ? null : new Scheduler(cPtr, false);
    return ret;
  }

  public int kSlopTicks { get { return DaldalinAudioPluginPINVOKE.CSharp_MusicHandleLock_kSlopTicks_get(swigCPtr); } }

  public bool InSlopWindow(int tick) {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_MusicHandleLock_InSlopWindow(swigCPtr, tick);
    return ret;
  }

  public bool SetSyncMaster(MusicGenerator gen, PlayMusicArgs args) {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_MusicHandleLock_SetSyncMaster(swigCPtr, MusicGenerator.getCPtr(gen), PlayMusicArgs.getCPtr(args));
    // A native error is stored as pending and rethrown here after the call returns, so ret is
    // discarded and the caller gets the exception instead of a bool.
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool AddSyncSlave(MusicGenerator gen) {
    // A null gen sends a zero pointer; the same holds for RemoveSyncSlave and ReassignSlavesTo.
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_MusicHandleLock_AddSyncSlave(swigCPtr, MusicGenerator.getCPtr(gen));
    return ret;
  }

  public bool RemoveSyncSlave(MusicGenerator gen) {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_MusicHandleLock_RemoveSyncSlave(swigCPtr, MusicGenerator.getCPtr(gen));
    return ret;
  }

  public void ReassignSlavesTo(MusicGenerator gen) {
    DaldalinAudioPluginPINVOKE.CSharp_MusicHandleLock_ReassignSlavesTo(swigCPtr, MusicGenerator.getCPtr(gen));
  }

  public void SetSpeed(float speed) {
    DaldalinAudioPluginPINVOKE.CSharp_MusicHandleLock_SetSpeed(swigCPtr, speed);
  }

  public float GetSpeed() {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_MusicHandleLock_GetSpeed(swigCPtr);
    return ret;
  }

  public MusicSyncOptions SymbolToMusicSyncOptions(string option) {
    // The native int is cast without validation, so a value outside MusicSyncOptions' named
    // members still comes back typed as the enum.
    MusicSyncOptions ret = (MusicSyncOptions)DaldalinAudioPluginPINVOKE.CSharp_MusicHandleLock_SymbolToMusicSyncOptions(swigCPtr, option);
    return ret;
  }

  public bool IsMusic() {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_MusicHandleLock_IsMusic(swigCPtr);
    return ret;
  }

  public float GetElapsedMs() {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_MusicHandleLock_GetElapsedMs(swigCPtr);
    return ret;
  }

  public float GetTimelineMs() {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_MusicHandleLock_GetTimelineMs(swigCPtr);
    return ret;
  }

  public void SeekToMs(float positionMs) {
    DaldalinAudioPluginPINVOKE.CSharp_MusicHandleLock_SeekToMs(swigCPtr, positionMs);
  }

  public void SetParameter(string parameter, float value) {
    DaldalinAudioPluginPINVOKE.CSharp_MusicHandleLock_SetParameter(swigCPtr, parameter, value);
  }

  public void SetVolume(float vol, float seconds, AudioGenerator.PostFadeOption option) {
    // The PostFadeOption value is cast to int; the shorter overloads each call their own native
    // entry point.
    DaldalinAudioPluginPINVOKE.CSharp_MusicHandleLock_SetVolume__SWIG_0(swigCPtr, vol, seconds, (int)option);
  }

  public void SetVolume(float vol, float seconds) {
    DaldalinAudioPluginPINVOKE.CSharp_MusicHandleLock_SetVolume__SWIG_1(swigCPtr, vol, seconds);
  }

  public void SetVolume(float vol) {
    DaldalinAudioPluginPINVOKE.CSharp_MusicHandleLock_SetVolume__SWIG_2(swigCPtr, vol);
  }

  public float GetVolume() {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_MusicHandleLock_GetVolume(swigCPtr);
    return ret;
  }

  public void SetGain(float gain, float seconds, AudioGenerator.PostFadeOption option) {
    DaldalinAudioPluginPINVOKE.CSharp_MusicHandleLock_SetGain__SWIG_0(swigCPtr, gain, seconds, (int)option);
  }

  public void SetGain(float gain, float seconds) {
    DaldalinAudioPluginPINVOKE.CSharp_MusicHandleLock_SetGain__SWIG_1(swigCPtr, gain, seconds);
  }

  public void SetGain(float gain) {
    DaldalinAudioPluginPINVOKE.CSharp_MusicHandleLock_SetGain__SWIG_2(swigCPtr, gain);
  }

  public float GetGain() {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_MusicHandleLock_GetGain(swigCPtr);
    return ret;
  }

  public void SetMute(bool mute) {
    DaldalinAudioPluginPINVOKE.CSharp_MusicHandleLock_SetMute(swigCPtr, mute);
  }

  public bool GetMute() {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_MusicHandleLock_GetMute(swigCPtr);
    return ret;
  }

  public Transport.State GetTransportState() {
    // The native int is cast to Transport.State unchecked, the same as the other enum results
    // here.
    Transport.State ret = (Transport.State)DaldalinAudioPluginPINVOKE.CSharp_MusicHandleLock_GetTransportState(swigCPtr);
    return ret;
  }

  public bool IsInstrument() {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_MusicHandleLock_IsInstrument(swigCPtr);
    return ret;
  }

  public uint GetHandle() {
    // The result is a uint, the same type that the MusicHandleLock(uint) constructor accepts.
    uint ret = DaldalinAudioPluginPINVOKE.CSharp_MusicHandleLock_GetHandle(swigCPtr);
    return ret;
  }

}

}
