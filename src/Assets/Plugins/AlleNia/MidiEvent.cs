/*
 * Wraps a native MIDI event that pairs a tick with a MidiMsg, so C# can create events, read their
 * parts back and compare their order. Each method passes the held pointer to a native entry point.
 * An owning wrapper frees the native event on Dispose or in the finalizer.
 */
using System;
using System.Runtime.InteropServices;

namespace Daldalin.Audio {

public class MidiEvent : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal MidiEvent(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public MidiEvent() : this(DaldalinAudioPluginPINVOKE.CSharp_new_MidiEvent__SWIG_0(), true) {
  }

  /// <summary>
  /// The msg is passed as its native pointer, and a null msg becomes a zero pointer. Any exception
  /// the native side records during construction is rethrown here.
  /// </summary>
  public MidiEvent(int tick, MidiMsg msg) : this(DaldalinAudioPluginPINVOKE.CSharp_new_MidiEvent__SWIG_1(tick, MidiMsg.getCPtr(msg)), true) {
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
  }

  internal static HandleRef getCPtr(MidiEvent obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~MidiEvent() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        DaldalinAudioPluginPINVOKE.CSharp_delete_MidiEvent(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public int GetTick() {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_MidiEvent_GetTick(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Returns a non-owning MidiMsg over memory reached through this event. That wrapper holds no
  /// reference to the event, so keep the event undisposed while you use the message.
  /// </summary>
  public MidiMsg GetMsg() {
    MidiMsg ret = new MidiMsg(DaldalinAudioPluginPINVOKE.CSharp_MidiEvent_GetMsg__SWIG_0(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// The comparison runs natively. The pending-exception check then turns any failure the native
  /// side recorded into a managed exception.
  /// </summary>
  public bool LessThan(MidiEvent rhs) {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_MidiEvent_LessThan(swigCPtr, MidiEvent.getCPtr(rhs));
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
