/*
 * Bundles a song's tempo, measure, beat and section maps behind one native object and adds the
 * SongMapBeatSource conversions on top. Each Get*Map accessor returns a fresh wrapper without
 * ownership, or null for a zero pointer, and each map also has its own IsEmpty and Clear calls.
 * AddSection takes a tick and a name directly on this object. The handle chain runs three levels
 * deep (SongMaps, SongMapBeatSource, BeatSource), and each level's Dispose runs before its base's.
 */
namespace Daldalin.Audio {

using System;
using System.Runtime.InteropServices;

public class SongMaps : SongMapBeatSource {
  private HandleRef swigCPtr;

  /// <summary>
  /// Passes the upcast pointer and ownership flag to SongMapBeatSource, which upcasts again for
  /// BeatSource; the one swigCMemOwn field governs all three levels.
  /// </summary>
  internal SongMaps(IntPtr cPtr, bool cMemoryOwn) : base(DaldalinAudioPluginPINVOKE.CSharp_SongMapsUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public SongMaps() : this(DaldalinAudioPluginPINVOKE.CSharp_new_SongMaps(), true) {
  }

  internal static HandleRef getCPtr(SongMaps obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SongMaps() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        DaldalinAudioPluginPINVOKE.CSharp_delete_SongMaps(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Acts on the whole object, while the per-map Clear calls below each target a single map.
  /// </summary>
  public void Clear() {
    DaldalinAudioPluginPINVOKE.CSharp_SongMaps_Clear(swigCPtr);
  }

  /// <summary>
  /// A new wrapper with ownership false is made on every call, so two calls give two distinct
  /// managed objects for one native pointer.
  /// </summary>
  public MultiTempoTempoMap GetTempoMap() {
    IntPtr cPtr = DaldalinAudioPluginPINVOKE.CSharp_SongMaps_GetTempoMap__SWIG_0(swigCPtr);
    MultiTempoTempoMap ret = (cPtr == IntPtr.Zero) ? null : new MultiTempoTempoMap(cPtr, false);
    return ret;
  }

  public bool TempoMapIsEmpty() {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_SongMaps_TempoMapIsEmpty(swigCPtr);
    return ret;
  }

  public void ClearTempoMap() {
    DaldalinAudioPluginPINVOKE.CSharp_SongMaps_ClearTempoMap(swigCPtr);
  }

  public MeasureMap GetMeasureMap() {
    IntPtr cPtr = DaldalinAudioPluginPINVOKE.CSharp_SongMaps_GetMeasureMap__SWIG_0(swigCPtr);
    MeasureMap ret = (cPtr == IntPtr.Zero) ? null : new MeasureMap(cPtr, false);
    return ret;
  }

  public bool MeasureMapIsEmpty() {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_SongMaps_MeasureMapIsEmpty(swigCPtr);
    return ret;
  }

  public void ClearMeasureMap() {
    DaldalinAudioPluginPINVOKE.CSharp_SongMaps_ClearMeasureMap(swigCPtr);
  }

  public BeatMap GetBeatMap() {
    IntPtr cPtr = DaldalinAudioPluginPINVOKE.CSharp_SongMaps_GetBeatMap__SWIG_0(swigCPtr);
    BeatMap ret = (cPtr == IntPtr.Zero) ? null : new BeatMap(cPtr, false);
    return ret;
  }

  public bool BeatMapIsEmpty() {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_SongMaps_BeatMapIsEmpty(swigCPtr);
    return ret;
  }

  public void ClearBeatMap() {
    DaldalinAudioPluginPINVOKE.CSharp_SongMaps_ClearBeatMap(swigCPtr);
  }

  public SectionMap GetSectionMap() {
    IntPtr cPtr = DaldalinAudioPluginPINVOKE.CSharp_SongMaps_GetSectionMap__SWIG_0(swigCPtr);
    SectionMap ret = (cPtr == IntPtr.Zero) ? null : new SectionMap(cPtr, false);
    return ret;
  }

  public bool SectionMapIsEmpty() {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_SongMaps_SectionMapIsEmpty(swigCPtr);
    return ret;
  }

  public void ClearSectionMap() {
    DaldalinAudioPluginPINVOKE.CSharp_SongMaps_ClearSectionMap(swigCPtr);
  }

  public void AddSection(int tick, string name) {
    DaldalinAudioPluginPINVOKE.CSharp_SongMaps_AddSection(swigCPtr, tick, name);
  }

}

}
