/*
 * Wraps a native map of named song sections, translating between ticks, section indices and names,
 * and returning sections as SongSection wrappers built without ownership. A map built with the
 * public constructor owns its native object, but one handed out by SongMaps.GetSectionMap is built
 * with ownership false, so its Dispose skips the native delete.
 */
namespace Daldalin.Audio {

using System;
using System.Runtime.InteropServices;

public class SectionMap : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SectionMap(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public SectionMap() : this(DaldalinAudioPluginPINVOKE.CSharp_new_SectionMap(), true) {
  }

  /// <summary>
  /// Sentinel values fetched from the native side during type initialization, so each costs one
  /// native call in total rather than one per access.
  /// </summary>
  public readonly static int kInvalidIndex = DaldalinAudioPluginPINVOKE.CSharp_SectionMap_kInvalidIndex_get();
  public readonly static int kInvalidTick = DaldalinAudioPluginPINVOKE.CSharp_SectionMap_kInvalidTick_get();
  internal static HandleRef getCPtr(SectionMap obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SectionMap() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        DaldalinAudioPluginPINVOKE.CSharp_delete_SectionMap(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public int TickToSectionIndex(int tick) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_SectionMap_TickToSectionIndex(swigCPtr, tick);
    return ret;
  }

  /// <summary>
  /// A zero native pointer becomes null; otherwise the SongSection is built with ownership set to
  /// false.
  /// </summary>
  public SongSection TickToSection(int tick) {
    IntPtr cPtr = DaldalinAudioPluginPINVOKE.CSharp_SectionMap_TickToSection(swigCPtr, tick);
    SongSection ret = (cPtr == IntPtr.Zero) ? null : new SongSection(cPtr, false);
    return ret;
  }

  public int SectionToTick(string name) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_SectionMap_SectionToTick__SWIG_0(swigCPtr, name);
    return ret;
  }

  /// <summary>
  /// Lookup by index; passing a string selects the overload that looks up by name instead.
  /// </summary>
  public int SectionToTick(int sectionIndex) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_SectionMap_SectionToTick__SWIG_1(swigCPtr, sectionIndex);
    return ret;
  }

  public int GetNumSections() {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_SectionMap_GetNumSections(swigCPtr);
    return ret;
  }

  public SongSection GetSection(int sectionIndex) {
    IntPtr cPtr = DaldalinAudioPluginPINVOKE.CSharp_SectionMap_GetSection(swigCPtr, sectionIndex);
    SongSection ret = (cPtr == IntPtr.Zero) ? null : new SongSection(cPtr, false);
    return ret;
  }

  public string GetSectionName(int sectionIndex) {
    string ret = DaldalinAudioPluginPINVOKE.CSharp_SectionMap_GetSectionName(swigCPtr, sectionIndex);
    return ret;
  }

  public string GetSectionNameAtTick(int tick) {
    string ret = DaldalinAudioPluginPINVOKE.CSharp_SectionMap_GetSectionNameAtTick(swigCPtr, tick);
    return ret;
  }

  public int FindSectionIndex(string name) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_SectionMap_FindSectionIndex(swigCPtr, name);
    return ret;
  }

  public SongSection FindSectionInfo(string name) {
    IntPtr cPtr = DaldalinAudioPluginPINVOKE.CSharp_SectionMap_FindSectionInfo(swigCPtr, name);
    SongSection ret = (cPtr == IntPtr.Zero) ? null : new SongSection(cPtr, false);
    return ret;
  }

  public void Clear() {
    DaldalinAudioPluginPINVOKE.CSharp_SectionMap_Clear(swigCPtr);
  }

  /// <summary>
  /// An ordinary method that takes the last tick; it is not the finalizer, which is the ~SectionMap
  /// destructor the garbage collector runs.
  /// </summary>
  public void Finalize(int lastTick) {
    DaldalinAudioPluginPINVOKE.CSharp_SectionMap_Finalize(swigCPtr, lastTick);
  }

}

}
