/*
 * Wraps a native time converter built from a single subdivision value and makes it usable wherever
 * a TimeConverter is expected. The native pointer is held twice: the base class keeps an upcast
 * copy and this class keeps the original. Dispose releases the derived object first, then lets the
 * base finish without freeing it again. Evaluate forwards to the native side and rethrows any
 * exception the native call flagged.
 */
using System;
using System.Runtime.InteropServices;

namespace Daldalin.Audio {

public class TimeAtNextSubDiv : TimeConverter {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by the upcast call, while swigCPtr keeps the
  /// unconverted one that this class's own native calls use.
  /// </summary>
  internal TimeAtNextSubDiv(IntPtr cPtr, bool cMemoryOwn) : base(DaldalinAudioPluginPINVOKE.CSharp_TimeAtNextSubDivUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public TimeAtNextSubDiv(int subdiv) : this(DaldalinAudioPluginPINVOKE.CSharp_new_TimeAtNextSubDiv(subdiv), true) {
  }

  internal static new HandleRef getCPtr(TimeAtNextSubDiv obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TimeAtNextSubDiv() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        DaldalinAudioPluginPINVOKE.CSharp_delete_TimeAtNextSubDiv(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override TimeConverter Clone() {
    IntPtr cPtr = DaldalinAudioPluginPINVOKE.CSharp_TimeAtNextSubDiv_Clone(swigCPtr);
    TimeConverter ret = (cPtr == IntPtr.Zero) ? null : new TimeConverter(cPtr, false);
    return ret;
  }

  public override int Evaluate(MusicGenerator scheduler, out float ms) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_TimeAtNextSubDiv_Evaluate__SWIG_0(swigCPtr, MusicGenerator.getCPtr(scheduler), out ms);
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int Evaluate(MusicGenerator scheduler) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_TimeAtNextSubDiv_Evaluate__SWIG_1(swigCPtr, MusicGenerator.getCPtr(scheduler));
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
