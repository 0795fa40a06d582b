/*
 * Wraps a native converter created from one tick value and makes it usable wherever a
 * TimeConverter is expected. The public constructor gives the wrapper ownership of the native
 * object. Evaluate forwards the MusicGenerator handle and rethrows any pending native exception,
 * and Clone returns a base-class wrapper.
 */
using System;
using System.Runtime.InteropServices;

namespace Daldalin.Audio {

public class TimeAtNextTickInBar : TimeConverter {
  private HandleRef swigCPtr;

  internal TimeAtNextTickInBar(IntPtr cPtr, bool cMemoryOwn) : base(DaldalinAudioPluginPINVOKE.CSharp_TimeAtNextTickInBarUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public TimeAtNextTickInBar(int tick) : this(DaldalinAudioPluginPINVOKE.CSharp_new_TimeAtNextTickInBar(tick), true) {
  }

  internal static new HandleRef getCPtr(TimeAtNextTickInBar obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TimeAtNextTickInBar() {
    Dispose();
  }

  /// <summary>
  /// swigCMemOwn is the base class's shared field, so clearing it here before the native delete
  /// makes the following base.Dispose see false and skip its own delete, and the object is freed
  /// once; a second Dispose finds a zero handle and does nothing.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        DaldalinAudioPluginPINVOKE.CSharp_delete_TimeAtNextTickInBar(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override TimeConverter Clone() {
    IntPtr cPtr = DaldalinAudioPluginPINVOKE.CSharp_TimeAtNextTickInBar_Clone(swigCPtr);
    TimeConverter ret = (cPtr == IntPtr.Zero) ? null : new TimeConverter(cPtr, false);
    return ret;
  }

  public override int Evaluate(MusicGenerator scheduler, out float ms) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_TimeAtNextTickInBar_Evaluate__SWIG_0(swigCPtr, MusicGenerator.getCPtr(scheduler), out ms);
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int Evaluate(MusicGenerator scheduler) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_TimeAtNextTickInBar_Evaluate__SWIG_1(swigCPtr, MusicGenerator.getCPtr(scheduler));
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
