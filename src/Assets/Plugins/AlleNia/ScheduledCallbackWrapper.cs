/*
 * Owns a native callback holder. The public constructor allocates it, SetCallback hands it a
 * managed callback plus a raw pointer argument, and Dispose or the finalizer deletes it once under
 * a lock.
 */
namespace Daldalin.Audio {

using System;
using System.Runtime.InteropServices;

public class ScheduledCallbackWrapper : IDisposable {
  protected bool swigCMemOwn;
  private HandleRef swigCPtr;

  internal ScheduledCallbackWrapper(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public ScheduledCallbackWrapper() : this(DaldalinAudioPluginPINVOKE.CSharp_new_ScheduledCallbackWrapper(), true) {
  }

  /// <summary>
  /// The scheduling calls in ScheduledInstrumentNote pass callbacks through this method, so a null
  /// callback reaches native code as a zero handle.
  /// </summary>
  internal static HandleRef getCPtr(ScheduledCallbackWrapper obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ScheduledCallbackWrapper() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        DaldalinAudioPluginPINVOKE.CSharp_delete_ScheduledCallbackWrapper(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public void SetCallback(SchedulerScheduledCallback callback, IntPtr arg1) {
    DaldalinAudioPluginPINVOKE.CSharp_ScheduledCallbackWrapper_SetCallback(swigCPtr, callback, arg1);
  }

}

}
