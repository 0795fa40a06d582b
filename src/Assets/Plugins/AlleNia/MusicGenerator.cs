/*
 * Wraps a native music generator so managed code can control playback, looping, seeking, sections,
 * tracks, tempo and sync through calls into a native plugin. Each instance holds a native pointer
 * in swigCPtr, and nearly every method forwards that pointer plus its arguments to a matching
 * DaldalinAudioPluginPINVOKE function, returning the native result unchanged. Ownership of the
 * native object follows the cMemoryOwn flag given at construction: Dispose, or the finalizer if
 * Dispose is never called, deletes it only when the flag is set. After Dispose the pointer is
 * zero, and later calls still pass that zero handle through.
 */
namespace Daldalin.Audio {

using System;
using System.Runtime.InteropServices;

public class MusicGenerator : AudioGenerator {
  /// <summary>
  /// Holds this wrapper's own native pointer, while the base class receives the upcast pointer.
  /// HandleRef keeps this object alive until each native call it is passed to returns.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class gets the pointer converted by CSharp_MusicGeneratorUpcast, so its calls reach
  /// the AudioGenerator part of the same native object. cMemoryOwn decides whether Dispose will
  /// delete it.
  /// </summary>
  internal MusicGenerator(IntPtr cPtr, bool cMemoryOwn) : base(DaldalinAudioPluginPINVOKE.CSharp_MusicGeneratorUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so passing null to methods such as SetSyncMaster or
  /// AddSyncSlave sends a zero pointer to native code rather than throwing here.
  /// </summary>
  internal static HandleRef getCPtr(MusicGenerator obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~MusicGenerator() {
    Dispose();
  }

  /// <summary>
  /// The lock keeps two concurrent Dispose calls from both deleting the native object. Clearing the
  /// ownership flag before the delete call, then zeroing the handle, makes any second call skip the
  /// delete. SuppressFinalize stops the finalizer from running Dispose again after an explicit
  /// call, and base.Dispose runs last.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        DaldalinAudioPluginPINVOKE.CSharp_delete_MusicGenerator(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override void Pause() {
    DaldalinAudioPluginPINVOKE.CSharp_MusicGenerator_Pause(swigCPtr);
  }

  public override void Stop() {
    DaldalinAudioPluginPINVOKE.CSharp_MusicGenerator_Stop(swigCPtr);
  }

  public override void Kill() {
    DaldalinAudioPluginPINVOKE.CSharp_MusicGenerator_Kill(swigCPtr);
  }

  public override void Continue() {
    DaldalinAudioPluginPINVOKE.CSharp_MusicGenerator_Continue(swigCPtr);
  }

  public virtual bool ReadyToPlay() {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_MusicGenerator_ReadyToPlay(swigCPtr);
    return ret;
  }

  public virtual int GetCurrentContentTick() {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_MusicGenerator_GetCurrentContentTick(swigCPtr);
    return ret;
  }

  public virtual int GetCurrentSongTick() {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_MusicGenerator_GetCurrentSongTick(swigCPtr);
    return ret;
  }

  /// <summary>
  /// from and to are ref, so the caller must initialise them first; the native call writes its
  /// results back through them.
  /// </summary>
  public virtual void GetLastLoopTicks(ref int from, ref int to) {
    DaldalinAudioPluginPINVOKE.CSharp_MusicGenerator_GetLastLoopTicks(swigCPtr, ref from, ref to);
  }

  public virtual int WrapTick(int tick) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_MusicGenerator_WrapTick(swigCPtr, tick);
    return ret;
  }

  /// <summary>
  /// The returned SongPos is built with ownership set to true, so it owns the native object it
  /// wraps and is responsible for releasing it.
  /// </summary>
  public virtual SongPos GetCurrentSongPos() {
    SongPos ret = new SongPos(DaldalinAudioPluginPINVOKE.CSharp_MusicGenerator_GetCurrentSongPos(swigCPtr), true);
    return ret;
  }

  public virtual string GetCurrentSectionName() {
    string ret = DaldalinAudioPluginPINVOKE.CSharp_MusicGenerator_GetCurrentSectionName(swigCPtr);
    return ret;
  }

  public virtual int GetCurrentSectionIndex() {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_MusicGenerator_GetCurrentSectionIndex(swigCPtr);
    return ret;
  }

  public virtual float GetCurrentBPM() {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_MusicGenerator_GetCurrentBPM(swigCPtr);
    return ret;
  }

  public virtual int GetNumSections() {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_MusicGenerator_GetNumSections(swigCPtr);
    return ret;
  }

  public virtual string GetSectionName(int sectionIndex) {
    string ret = DaldalinAudioPluginPINVOKE.CSharp_MusicGenerator_GetSectionName(swigCPtr, sectionIndex);
    return ret;
  }

  public virtual string GetSectionNameAtTick(int tick) {
    string ret = DaldalinAudioPluginPINVOKE.CSharp_MusicGenerator_GetSectionNameAtTick(swigCPtr, tick);
    return ret;
  }

  public virtual int GetSectionIndexAtTick(int tick) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_MusicGenerator_GetSectionIndexAtTick(swigCPtr, tick);
    return ret;
  }

  public virtual int FindSectionIndex(string name) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_MusicGenerator_FindSectionIndex(swigCPtr, name);
    return ret;
  }

  public virtual int GetSectionTick(string name) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_MusicGenerator_GetSectionTick(swigCPtr, name);
    return ret;
  }

  /// <summary>
  /// One overload takes a content tick and one does not; they call separate native entry points.
  /// </summary>
  public virtual float GetTempoBPM(int contentTick) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_MusicGenerator_GetTempoBPM__SWIG_0(swigCPtr, contentTick);
    return ret;
  }

  public virtual float GetTempoBPM() {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_MusicGenerator_GetTempoBPM__SWIG_1(swigCPtr);
    return ret;
  }

  public virtual int GetLengthMeasures() {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_MusicGenerator_GetLengthMeasures(swigCPtr);
    return ret;
  }

  public virtual int GetLengthTicks() {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_MusicGenerator_GetLengthTicks(swigCPtr);
    return ret;
  }

  public virtual int GetCountInMeasures() {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_MusicGenerator_GetCountInMeasures(swigCPtr);
    return ret;
  }

  public virtual int GetCountInTicks() {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_MusicGenerator_GetCountInTicks(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The flags are cast to int and can be combined with bitwise OR. For example, kImmediate |
  /// kIgnoreLookAhead is 1 + 256 = 257.
  /// </summary>
  public virtual bool LoopSection(int sectionIndex, MusicGenerator.LoopFlags method) {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_MusicGenerator_LoopSection__SWIG_0(swigCPtr, sectionIndex, (int)method);
    return ret;
  }

  /// <summary>
  /// Without flags, this goes to a separate native entry point instead of one that takes a method
  /// value, so which loop method applies is decided on the native side.
  /// </summary>
  public virtual bool LoopSection(int sectionIndex) {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_MusicGenerator_LoopSection__SWIG_1(swigCPtr, sectionIndex);
    return ret;
  }

  public virtual bool LoopSection(string sectionName, MusicGenerator.LoopFlags method) {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_MusicGenerator_LoopSection__SWIG_2(swigCPtr, sectionName, (int)method);
    return ret;
  }

  public virtual bool LoopSection(string sectionName) {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_MusicGenerator_LoopSection__SWIG_3(swigCPtr, sectionName);
    return ret;
  }

  /// <summary>
  /// Loops between two ticks given directly rather than by section. It returns the native bool and
  /// passes the flags as an int, as LoopSection does.
  /// </summary>
  public virtual bool Loop(int fromTick, int toTick, MusicGenerator.LoopFlags method) {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_MusicGenerator_Loop__SWIG_0(swigCPtr, fromTick, toTick, (int)method);
    return ret;
  }

  public virtual bool Loop(int fromTick, int toTick) {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_MusicGenerator_Loop__SWIG_1(swigCPtr, fromTick, toTick);
    return ret;
  }

  public virtual void ClearLoop(bool ignoreLookAhead) {
    DaldalinAudioPluginPINVOKE.CSharp_MusicGenerator_ClearLoop(swigCPtr, ignoreLookAhead);
  }

  public virtual void SeekToContentTick(int tick) {
    DaldalinAudioPluginPINVOKE.CSharp_MusicGenerator_SeekToContentTick(swigCPtr, tick);
  }

  public virtual void SeekToSongTick(int tick) {
    DaldalinAudioPluginPINVOKE.CSharp_MusicGenerator_SeekToSongTick(swigCPtr, tick);
  }

  /// <summary>
  /// Only the cursor's native handle is passed, through MidiPlayCursor.getCPtr, so a null cursor
  /// arrives as a zero pointer.
  /// </summary>
  public virtual bool RegisterHiResMidiPlayCursor(MidiPlayCursor playCursor) {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_MusicGenerator_RegisterHiResMidiPlayCursor(swigCPtr, MidiPlayCursor.getCPtr(playCursor));
    return ret;
  }

  public virtual bool RegisterLowResMidiPlayCursor(MidiPlayCursor playCursor) {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_MusicGenerator_RegisterLowResMidiPlayCursor(swigCPtr, MidiPlayCursor.getCPtr(playCursor));
    return ret;
  }

  public virtual void UnregisterMidiPlayCursor(MidiPlayCursor playCursor) {
    DaldalinAudioPluginPINVOKE.CSharp_MusicGenerator_UnregisterMidiPlayCursor(swigCPtr, MidiPlayCursor.getCPtr(playCursor));
  }

  public virtual int GetNumTracks() {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_MusicGenerator_GetNumTracks(swigCPtr);
    return ret;
  }

  public virtual string GetTrackName(int index) {
    string ret = DaldalinAudioPluginPINVOKE.CSharp_MusicGenerator_GetTrackName(swigCPtr, index);
    return ret;
  }

  public virtual int FindTrackIndex(string name) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_MusicGenerator_FindTrackIndex(swigCPtr, name);
    return ret;
  }

  public virtual void SetTrackMute(int index, bool muted) {
    DaldalinAudioPluginPINVOKE.CSharp_MusicGenerator_SetTrackMute(swigCPtr, index, muted);
  }

  public virtual bool GetTrackMute(int index) {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_MusicGenerator_GetTrackMute(swigCPtr, index);
    return ret;
  }

  /// <summary>
  /// The overload with sec passes a duration argument to native code; the one without it uses a
  /// different native entry point.
  /// </summary>
  public virtual void SetTrackDb(int index, float dB, float sec) {
    DaldalinAudioPluginPINVOKE.CSharp_MusicGenerator_SetTrackDb__SWIG_0(swigCPtr, index, dB, sec);
  }

  public virtual void SetTrackDb(int index, float dB) {
    DaldalinAudioPluginPINVOKE.CSharp_MusicGenerator_SetTrackDb__SWIG_1(swigCPtr, index, dB);
  }

  public virtual float GetTrackDb(int index) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_MusicGenerator_GetTrackDb(swigCPtr, index);
    return ret;
  }

  public virtual void SetTrackGain(int index, float gain, float sec) {
    DaldalinAudioPluginPINVOKE.CSharp_MusicGenerator_SetTrackGain__SWIG_0(swigCPtr, index, gain, sec);
  }

  public virtual void SetTrackGain(int index, float gain) {
    DaldalinAudioPluginPINVOKE.CSharp_MusicGenerator_SetTrackGain__SWIG_1(swigCPtr, index, gain);
  }

  public virtual float GetTrackGain(int index) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_MusicGenerator_GetTrackGain(swigCPtr, index);
    return ret;
  }

  /// <summary>
  /// The Scheduler is wrapped with ownership false, so disposing it never deletes the native
  /// scheduler. A zero pointer comes back as null rather than as a wrapper around nothing.
  /// </summary>
  public Scheduler GetScheduler() {
    IntPtr cPtr = DaldalinAudioPluginPINVOKE.CSharp_MusicGenerator_GetScheduler(swigCPtr);
    Scheduler ret = (cPtr == IntPtr.Zero) ? null : new Scheduler(cPtr, false);
    return ret;
  }

  public virtual bool InSlopWindow(int tick) {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_MusicGenerator_InSlopWindow(swigCPtr, tick);
    return ret;
  }

  /// <summary>
  /// This is the only method here that checks SWIGPendingException after the native call. An
  /// exception raised during the call is rethrown in managed code instead of returning ret.
  /// </summary>
  public virtual bool SetSyncMaster(MusicGenerator gen, PlayMusicArgs args) {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_MusicGenerator_SetSyncMaster(swigCPtr, MusicGenerator.getCPtr(gen), PlayMusicArgs.getCPtr(args));
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool AddSyncSlave(MusicGenerator gen) {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_MusicGenerator_AddSyncSlave(swigCPtr, MusicGenerator.getCPtr(gen));
    return ret;
  }

  public virtual bool RemoveSyncSlave(MusicGenerator gen) {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_MusicGenerator_RemoveSyncSlave(swigCPtr, MusicGenerator.getCPtr(gen));
    return ret;
  }

  /// <summary>
  /// gen goes through getCPtr, so a null argument reaches native code as a zero pointer.
  /// </summary>
  public virtual void ReassignSlavesTo(MusicGenerator gen) {
    DaldalinAudioPluginPINVOKE.CSharp_MusicGenerator_ReassignSlavesTo(swigCPtr, MusicGenerator.getCPtr(gen));
  }

  public virtual void SetSpeed(float speed) {
    DaldalinAudioPluginPINVOKE.CSharp_MusicGenerator_SetSpeed(swigCPtr, speed);
  }

  public virtual float GetSpeed() {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_MusicGenerator_GetSpeed(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Static: it takes no instance pointer and needs no live generator. The native int is cast
  /// straight to MusicSyncOptions, and a C# enum cast does not check that the value is a defined
  /// member.
  /// </summary>
  public static MusicSyncOptions SymbolToMusicSyncOptions(string option) {
    MusicSyncOptions ret = (MusicSyncOptions)DaldalinAudioPluginPINVOKE.CSharp_MusicGenerator_SymbolToMusicSyncOptions(option);
    return ret;
  }

  public override bool IsMusic() {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_MusicGenerator_IsMusic(swigCPtr);
    return ret;
  }

  /// <summary>
  /// These four static readonly values are each read from the plugin once, when the type
  /// initialises. That requires the native library to be loadable before any static member of
  /// MusicGenerator is used.
  /// </summary>
  public readonly static int kWholeSongSectionIndex = DaldalinAudioPluginPINVOKE.CSharp_MusicGenerator_kWholeSongSectionIndex_get();
  public readonly static int kNoSectionIndex = DaldalinAudioPluginPINVOKE.CSharp_MusicGenerator_kNoSectionIndex_get();
  public readonly static int kAllTracks = DaldalinAudioPluginPINVOKE.CSharp_MusicGenerator_kAllTracks_get();
  public readonly static int kSlopTicks = DaldalinAudioPluginPINVOKE.CSharp_MusicGenerator_kSlopTicks_get();
  /// <summary>
  /// The values are single bits so they can be combined. The first four are bits 0 to 3, while
  /// kIgnoreLookAhead and kINTERNALByFixup are bits 8 and 9, which leaves bits 4 to 7 unused.
  /// </summary>
  public enum LoopFlags {
    kImmediate = (1 << 0),
    kImmediateIfPassedEnd = (1 << 1),
    kAtCurrentSectionEnd = (1 << 2),
    kAtCurrentSectionEndIfPassedEnd = (1 << 3),
    kIgnoreLookAhead = (1 << 8),
    kINTERNALByFixup = (1 << 9)
  }

}

}
