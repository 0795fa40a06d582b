/*
 * Base wrapper for native scheduler actions. Execute runs the action against a Scheduler with an
 * untyped return-data pointer, and the getters report the action's callback id and cancel group
 * id, the same kinds of values ScheduledSimpleCallback.Create takes.
 */
namespace Daldalin.Audio {

using System;
using System.Runtime.InteropServices;

public class SchedulerEventAction : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Shared with subclasses, which clear it before their own delete so that this class's Dispose
  /// then skips deleting.
  /// </summary>
  protected bool swigCMemOwn;

  internal SchedulerEventAction(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SchedulerEventAction obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SchedulerEventAction() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        DaldalinAudioPluginPINVOKE.CSharp_delete_SchedulerEventAction(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public virtual bool Execute(Scheduler scheduler, IntPtr returnData) {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_SchedulerEventAction_Execute(swigCPtr, Scheduler.getCPtr(scheduler), returnData);
    return ret;
  }

  public virtual string GetCallbackId() {
    string ret = DaldalinAudioPluginPINVOKE.CSharp_SchedulerEventAction_GetCallbackId(swigCPtr);
    return ret;
  }

  public virtual uint GetCancelGroupId() {
    uint ret = DaldalinAudioPluginPINVOKE.CSharp_SchedulerEventAction_GetCancelGroupId(swigCPtr);
    return ret;
  }

}

}
