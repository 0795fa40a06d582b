/*
 * Wraps a native MIDI file object that can be built empty, copied, or loaded from a memory buffer.
 * Once built, it is queried for its tracks, tempo map and measure map. Each call passes the held
 * pointer to a DaldalinAudioPluginPINVOKE entry point. Tracks and maps come back as non-owning
 * wrappers over memory reached through this file. The file wrapper itself deletes its native
 * object only when it owns it.
 */
using System;
using System.Runtime.InteropServices;

namespace Daldalin.Audio {

public class MidiFile : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal MidiFile(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// buf and bufSize describe unmanaged memory that is passed straight to native code, so the
  /// caller must keep it valid for the call.
  /// </summary>
  public MidiFile(IntPtr buf, uint bufSize, string filename) : this(DaldalinAudioPluginPINVOKE.CSharp_new_MidiFile__SWIG_0(buf, bufSize, filename), true) {
  }

  /// <summary>
  /// A null other becomes a zero pointer, and any exception the native copy records is rethrown as
  /// a managed one.
  /// </summary>
  public MidiFile(MidiFile other) : this(DaldalinAudioPluginPINVOKE.CSharp_new_MidiFile__SWIG_1(MidiFile.getCPtr(other)), true) {
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
  }

  public MidiFile() : this(DaldalinAudioPluginPINVOKE.CSharp_new_MidiFile__SWIG_2(), true) {
  }

  /// <summary>
  /// Read once from native code at type initialization.
  /// </summary>
  public static readonly int kMaxMidiTracks = DaldalinAudioPluginPINVOKE.CSharp_MidiFile_kMaxMidiTracks_get();

  internal static HandleRef getCPtr(MidiFile obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~MidiFile() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        DaldalinAudioPluginPINVOKE.CSharp_delete_MidiFile(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Loads into the existing native object and returns nothing, so the outcome can only be learned
  /// through later calls such as GetFailed.
  /// </summary>
  public void LoadFile(IntPtr buf, uint bufSize, string filename) {
    DaldalinAudioPluginPINVOKE.CSharp_MidiFile_LoadFile(swigCPtr, buf, bufSize, filename);
  }

  public void Clear() {
    DaldalinAudioPluginPINVOKE.CSharp_MidiFile_Clear(swigCPtr);
  }

  public void SetConductorTrack(TempoMap arg0, MeasureMap arg1) {
    DaldalinAudioPluginPINVOKE.CSharp_MidiFile_SetConductorTrack(swigCPtr, TempoMap.getCPtr(arg0), MeasureMap.getCPtr(arg1));
  }

  public void SortAllTracks() {
    DaldalinAudioPluginPINVOKE.CSharp_MidiFile_SortAllTracks(swigCPtr);
  }

  public int NumTracks() {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_MidiFile_NumTracks(swigCPtr);
    return ret;
  }

  /// <summary>
  /// A zero native pointer becomes null. Otherwise the track wrapper does not own its memory and
  /// holds no reference to this file.
  /// </summary>
  public MidiTrack GetTrack(int index) {
    IntPtr cPtr = DaldalinAudioPluginPINVOKE.CSharp_MidiFile_GetTrack(swigCPtr, index);
    MidiTrack ret = (cPtr == IntPtr.Zero) ? null : new MidiTrack(cPtr, false);
    return ret;
  }

  public MidiTrack FindTrackByName(string name) {
    IntPtr cPtr = DaldalinAudioPluginPINVOKE.CSharp_MidiFile_FindTrackByName(swigCPtr, name);
    MidiTrack ret = (cPtr == IntPtr.Zero) ? null : new MidiTrack(cPtr, false);
    return ret;
  }

  public uint FindTrackIndexByName(string name) {
    uint ret = DaldalinAudioPluginPINVOKE.CSharp_MidiFile_FindTrackIndexByName(swigCPtr, name);
    return ret;
  }

  /// <summary>
  /// Unlike GetTrack, this does not check for null, so a zero pointer gives a wrapper with a zero
  /// handle rather than null. The same holds for GetMeasureMap.
  /// </summary>
  public TempoMap GetTempoMap() {
    TempoMap ret = new TempoMap(DaldalinAudioPluginPINVOKE.CSharp_MidiFile_GetTempoMap(swigCPtr), false);
    return ret;
  }

  public MeasureMap GetMeasureMap() {
    MeasureMap ret = new MeasureMap(DaldalinAudioPluginPINVOKE.CSharp_MidiFile_GetMeasureMap(swigCPtr), false);
    return ret;
  }

  public bool GetFailed() {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_MidiFile_GetFailed(swigCPtr);
    return ret;
  }

}

}
