/*
 * Wraps a native beat-source object behind a pointer handle and forwards each query about song
 * sections to a native entry point: by name, by index, by tick, and the section count. Instances
 * come only from code that already holds a native pointer. Dispose deletes the native object only
 * when this wrapper was created as its owner.
 */
namespace Daldalin.Audio {

using System;
using System.Runtime.InteropServices;

public class BeatSource : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Only internal code can build one, passing whether this wrapper owns the native object.
  /// HandleRef keeps the wrapper reachable for the length of each native call.
  /// </summary>
  internal BeatSource(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BeatSource obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BeatSource() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        DaldalinAudioPluginPINVOKE.CSharp_delete_BeatSource(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public virtual SongSection FindSection(string name) {
    IntPtr cPtr = DaldalinAudioPluginPINVOKE.CSharp_BeatSource_FindSection(swigCPtr, name);
    // A zero pointer becomes null. Otherwise the section wrapper does not own its native object,
    // so disposing it deletes nothing.
    SongSection ret = (cPtr == IntPtr.Zero) ? null : new SongSection(cPtr, false);
    return ret;
  }

  public virtual int GetNumSections() {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_BeatSource_GetNumSections(swigCPtr);
    return ret;
  }

  public virtual string GetSectionName(uint sectionIndex) {
    string ret = DaldalinAudioPluginPINVOKE.CSharp_BeatSource_GetSectionName(swigCPtr, sectionIndex);
    return ret;
  }

  public virtual string GetSectionNameAtTick(int tick) {
    string ret = DaldalinAudioPluginPINVOKE.CSharp_BeatSource_GetSectionNameAtTick(swigCPtr, tick);
    return ret;
  }

  public virtual int FindSectionIndex(string name) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_BeatSource_FindSectionIndex(swigCPtr, name);
    return ret;
  }

}

}
