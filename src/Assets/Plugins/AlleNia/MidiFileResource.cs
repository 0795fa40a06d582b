/*
 * Extends MidiFile with a resource layer that loads and saves by file name or pointer, reports
 * track names and indices, and registers aliases. It keeps two pointers. The base class receives a
 * pointer converted by the upcast entry point and uses it for MidiFile calls. This class keeps the
 * original pointer for its own calls. Disposal deletes through the derived entry point and then
 * lets the base clear its handle.
 */
using System;
using System.Runtime.InteropServices;

namespace Daldalin.Audio {

public class MidiFileResource : MidiFile {
  /// <summary>
  /// Hides the base class's private field of the same name. Methods in this class use this pointer;
  /// inherited MidiFile methods use the upcast one.
  /// </summary>
  private HandleRef swigCPtr;

  internal MidiFileResource(IntPtr cPtr, bool cMemoryOwn) : base(DaldalinAudioPluginPINVOKE.CSharp_MidiFileResourceUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(MidiFileResource obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~MidiFileResource() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // swigCMemOwn is the inherited flag. Clearing it before the delete means base.Dispose finds
      // it false and does not delete the same object again through the base entry point.
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        DaldalinAudioPluginPINVOKE.CSharp_delete_MidiFileResource(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      // Runs inside the lock. C# monitors are reentrant, so the base class locking the same
      // instance does not block.
      base.Dispose();
    }
  }

  public static string GetExt() {
    string ret = DaldalinAudioPluginPINVOKE.CSharp_MidiFileResource_GetExt();
    return ret;
  }

  public void Load(string file) {
    DaldalinAudioPluginPINVOKE.CSharp_MidiFileResource_Load__SWIG_0(swigCPtr, file);
  }

  public void Save(string file) {
    DaldalinAudioPluginPINVOKE.CSharp_MidiFileResource_Save__SWIG_0(swigCPtr, file);
  }

  /// <summary>
  /// The pointer overloads are virtual on the managed side only; each still calls a fixed native
  /// entry point.
  /// </summary>
  public virtual bool Load(IntPtr arg0, bool cached) {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_MidiFileResource_Load__SWIG_1(swigCPtr, arg0, cached);
    return ret;
  }

  public virtual void Save(IntPtr arg0, bool cached) {
    DaldalinAudioPluginPINVOKE.CSharp_MidiFileResource_Save__SWIG_1(swigCPtr, arg0, cached);
  }

  public static void Init() {
    DaldalinAudioPluginPINVOKE.CSharp_MidiFileResource_Init();
  }

  public virtual string GetSoundId() {
    string ret = DaldalinAudioPluginPINVOKE.CSharp_MidiFileResource_GetSoundId(swigCPtr);
    return ret;
  }

  public virtual int GetNumTracks() {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_MidiFileResource_GetNumTracks(swigCPtr);
    return ret;
  }

  public virtual string GetTrackName(int index) {
    string ret = DaldalinAudioPluginPINVOKE.CSharp_MidiFileResource_GetTrackName(swigCPtr, index);
    return ret;
  }

  public virtual int FindTrackIndex(string name) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_MidiFileResource_FindTrackIndex(swigCPtr, name);
    return ret;
  }

  public virtual bool Fail() {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_MidiFileResource_Fail(swigCPtr);
    return ret;
  }

  public void AddAlias(string alias) {
    DaldalinAudioPluginPINVOKE.CSharp_MidiFileResource_AddAlias(swigCPtr, alias);
  }

}

}
