/*
 * Exposes a native scheduled-callback action to managed code. The static Create and
 * CreateRepeatingAtTickInBar overloads pass a music source, a callback wrapper and an id string to
 * the native plugin and return its int result, while an instance wraps a native pointer it is
 * given. Each instance keeps two handles to one native object: its own, and the upcast one held by
 * SchedulerEventAction. Dispose releases them in that order. The overloads come in two families,
 * one taking a MusicGenerator wrapper and one taking a uint in its place, and each family drops
 * trailing arguments one at a time.
 */
namespace Daldalin.Audio {

using System;
using System.Runtime.InteropServices;

public class ScheduledSimpleCallback : SchedulerEventAction {
  /// <summary>
  /// Handle to the native object typed as this class; the base keeps a separate handle built from
  /// the upcast pointer. HandleRef ties the pointer to this wrapper, so the wrapper is not
  /// collected while a native call that uses it is running.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by the upcast call and the same ownership flag.
  /// swigCMemOwn lives in the base, so that one field decides for both levels whether Dispose
  /// deletes anything.
  /// </summary>
  internal ScheduledSimpleCallback(IntPtr cPtr, bool cMemoryOwn) : base(DaldalinAudioPluginPINVOKE.CSharp_ScheduledSimpleCallbackUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null maps to a zero handle, so a null argument reaches native code as a null pointer instead
  /// of throwing here.
  /// </summary>
  internal static HandleRef getCPtr(ScheduledSimpleCallback obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ScheduledSimpleCallback() {
    Dispose();
  }

  /// <summary>
  /// Clearing swigCMemOwn before the delete is what stops base.Dispose from deleting the same
  /// object a second time through its upcast handle. Zeroing the handle makes later calls,
  /// including the one from the finalizer, skip the delete, so Dispose may run more than once.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        DaldalinAudioPluginPINVOKE.CSharp_delete_ScheduledSimpleCallback(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// An exception recorded by the native side during the call is rethrown here, so a failure
  /// surfaces as a managed exception and not only through the returned int. The callback goes
  /// through ScheduledCallbackWrapper.getCPtr, so a null callback is sent as a null pointer.
  /// </summary>
  public static int Create(MusicGenerator music, TimeConverter timeConverter, DaldalinScheduledCallbackWrapper callback, string callbackId, uint cancelGroup, bool transient, bool use_slop_window) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_ScheduledSimpleCallback_Create__SWIG_0(MusicGenerator.getCPtr(music), TimeConverter.getCPtr(timeConverter), ScheduledCallbackWrapper.getCPtr(callback), callbackId, cancelGroup, transient, use_slop_window);
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as the seven-argument form without use_slop_window; the native entry point chosen
  /// supplies whatever is missing.
  /// </summary>
  public static int Create(MusicGenerator music, TimeConverter timeConverter, DaldalinScheduledCallbackWrapper callback, string callbackId, uint cancelGroup, bool transient) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_ScheduledSimpleCallback_Create__SWIG_1(MusicGenerator.getCPtr(music), TimeConverter.getCPtr(timeConverter), ScheduledCallbackWrapper.getCPtr(callback), callbackId, cancelGroup, transient);
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static int Create(MusicGenerator music, TimeConverter timeConverter, DaldalinScheduledCallbackWrapper callback, string callbackId, uint cancelGroup) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_ScheduledSimpleCallback_Create__SWIG_2(MusicGenerator.getCPtr(music), TimeConverter.getCPtr(timeConverter), ScheduledCallbackWrapper.getCPtr(callback), callbackId, cancelGroup);
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Shortest MusicGenerator form: only the music, converter, callback and id are passed.
  /// </summary>
  public static int Create(MusicGenerator music, TimeConverter timeConverter, DaldalinScheduledCallbackWrapper callback, string callbackId) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_ScheduledSimpleCallback_Create__SWIG_3(MusicGenerator.getCPtr(music), TimeConverter.getCPtr(timeConverter), ScheduledCallbackWrapper.getCPtr(callback), callbackId);
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes a tick position instead of a TimeConverter, and the native result is returned as it
  /// comes back.
  /// </summary>
  public static int CreateRepeatingAtTickInBar(MusicGenerator music, int tick, DaldalinScheduledCallbackWrapper callback, string callbackId, uint cancelGroup) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_ScheduledSimpleCallback_CreateRepeatingAtTickInBar__SWIG_0(MusicGenerator.getCPtr(music), tick, ScheduledCallbackWrapper.getCPtr(callback), callbackId, cancelGroup);
    return ret;
  }

  public static int CreateRepeatingAtTickInBar(MusicGenerator music, int tick, DaldalinScheduledCallbackWrapper callback, string callbackId) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_ScheduledSimpleCallback_CreateRepeatingAtTickInBar__SWIG_1(MusicGenerator.getCPtr(music), tick, ScheduledCallbackWrapper.getCPtr(callback), callbackId);
    return ret;
  }

  /// <summary>
  /// Same as the MusicGenerator overload above, but the music is identified by a uint passed by
  /// value, so no wrapper or handle is needed for it.
  /// </summary>
  public static int Create(uint music, TimeConverter timeConverter, DaldalinScheduledCallbackWrapper callback, string callbackId, uint cancelGroup, bool transient, bool use_slop_window) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_ScheduledSimpleCallback_Create__SWIG_4(music, TimeConverter.getCPtr(timeConverter), ScheduledCallbackWrapper.getCPtr(callback), callbackId, cancelGroup, transient, use_slop_window);
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static int Create(uint music, TimeConverter timeConverter, DaldalinScheduledCallbackWrapper callback, string callbackId, uint cancelGroup, bool transient) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_ScheduledSimpleCallback_Create__SWIG_5(music, TimeConverter.getCPtr(timeConverter), ScheduledCallbackWrapper.getCPtr(callback), callbackId, cancelGroup, transient);
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static int Create(uint music, TimeConverter timeConverter, DaldalinScheduledCallbackWrapper callback, string callbackId, uint cancelGroup) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_ScheduledSimpleCallback_Create__SWIG_6(music, TimeConverter.getCPtr(timeConverter), ScheduledCallbackWrapper.getCPtr(callback), callbackId, cancelGroup);
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static int Create(uint music, TimeConverter timeConverter, DaldalinScheduledCallbackWrapper callback, string callbackId) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_ScheduledSimpleCallback_Create__SWIG_7(music, TimeConverter.getCPtr(timeConverter), ScheduledCallbackWrapper.getCPtr(callback), callbackId);
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// uint-music counterpart of the repeating overload that takes a MusicGenerator.
  /// </summary>
  public static int CreateRepeatingAtTickInBar(uint music, int tick, DaldalinScheduledCallbackWrapper callback, string callbackId, uint cancelGroup) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_ScheduledSimpleCallback_CreateRepeatingAtTickInBar__SWIG_2(music, tick, ScheduledCallbackWrapper.getCPtr(callback), callbackId, cancelGroup);
    return ret;
  }

  public static int CreateRepeatingAtTickInBar(uint music, int tick, DaldalinScheduledCallbackWrapper callback, string callbackId) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_ScheduledSimpleCallback_CreateRepeatingAtTickInBar__SWIG_3(music, tick, ScheduledCallbackWrapper.getCPtr(callback), callbackId);
    return ret;
  }

}

}
