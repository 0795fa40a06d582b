/*
 * Wraps a native scheduled sound-play object and offers static factories that forward their
 * arguments to native entry points through DaldalinAudioPluginPINVOKE and return the native int
 * result unchanged. Each factory takes a music source, either a MusicGenerator turned into a
 * handle or a plain uint, and a sound, either an event-name string or a PlayArgs. It then takes an
 * optional emitter entity and object, a TimeConverter or a bar tick, an optional callback and
 * optional flags. Most factories rethrow any exception the native side left pending after the
 * call. Instances keep a native handle and free the native object in Dispose only while they own
 * it; the finalizer also runs Dispose.
 */
namespace Daldalin.Audio {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Instances come only from the internal constructor, so code outside the assembly reaches this
/// type through the static factories, which return an int and never a ScheduledPlaySound.
/// </summary>
public class ScheduledPlaySound : SchedulerEventAction {
  /// <summary>
  /// Native pointer as this class sees it, kept apart from the upcast pointer given to the base
  /// class; Dispose sets it to a zero handle once the wrapper has been released.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class receives the pointer converted by the native upcast routine together with the
  /// ownership flag, while this class stores the pointer it was given, so each level of the
  /// hierarchy holds the address that suits it.
  /// </summary>
  internal ScheduledPlaySound(IntPtr cPtr, bool cMemoryOwn) : base(DaldalinAudioPluginPINVOKE.CSharp_ScheduledPlaySoundUpcast(cPtr), cMemoryOwn) {
    // HandleRef ties the pointer to this wrapper, so during a native call the wrapper is not
    // collected while the pointer is still in use.
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers pass a ScheduledPlaySound into native calls as a handle without exposing
  /// the field.
  /// </summary>
  internal static HandleRef getCPtr(ScheduledPlaySound obj) {
    // A null wrapper becomes a HandleRef with IntPtr.Zero, so native code receives a zero pointer
    // instead of a NullReferenceException being raised here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization; it reuses the
  /// same release path so native memory is freed either way.
  /// </summary>
  ~ScheduledPlaySound() {
    Dispose();
  }

  /// <summary>
  /// Safe to call more than once: the first call frees the native object if it is owned, and later
  /// calls find a zero handle and skip the delete, still passing on to base.Dispose.
  /// </summary>
  public override void Dispose() {
    // Locking on the instance keeps an explicit Dispose and other code that locks the same object
    // from running this block at the same time, so the pointer is not deleted twice.
    lock(this) {
      // Deletes only when there is a pointer and this wrapper owns it; a wrapper built with
      // cMemoryOwn false leaves the native object to whoever created it.
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        // Ownership is cleared before the native delete, so even if the delete call throws, a
        // later Dispose will not try to free the same memory again.
        swigCMemOwn = false;
        DaldalinAudioPluginPINVOKE.CSharp_delete_ScheduledPlaySound(swigCPtr);
      }
      // Zeroing the handle also covers the non-owning case, so no later call through getCPtr
      // passes a pointer to an object this wrapper no longer vouches for.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      // After an explicit dispose the finalizer has nothing left to do, so it is taken off the
      // finalization queue.
      GC.SuppressFinalize(this);
      // Base cleanup runs last, after this level's pointer is gone, and it sees the ownership flag
      // this method already cleared.
      base.Dispose();
    }
  }

  /// <summary>
  /// Fullest form of the MusicGenerator plus event-name family with emitter: every value, including
  /// both flags, goes to native entry point 0; the music, converter and callback wrappers are
  /// passed as handles, while the entity pointer, object id and string are passed directly.
  /// </summary>
  public static int Create(MusicGenerator music, IntPtr emitterEntity, uint emitterObject, string event_name, TimeConverter timeConverter, DaldalinScheduledCallbackWrapper callback, bool transient, bool use_slop_window) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_ScheduledPlaySound_Create__SWIG_0(MusicGenerator.getCPtr(music), emitterEntity, emitterObject, event_name, TimeConverter.getCPtr(timeConverter), ScheduledCallbackWrapper.getCPtr(callback), transient, use_slop_window);
    // Native code can record an exception during the call instead of throwing across the boundary;
    // if one is pending it is retrieved and thrown here, and the int is discarded.
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Drops use_slop_window and calls a separate native entry point, so the value used for the
  /// missing flag is chosen on the native side, not in C#.
  /// </summary>
  public static int Create(MusicGenerator music, IntPtr emitterEntity, uint emitterObject, string event_name, TimeConverter timeConverter, DaldalinScheduledCallbackWrapper callback, bool transient) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_ScheduledPlaySound_Create__SWIG_1(MusicGenerator.getCPtr(music), emitterEntity, emitterObject, event_name, TimeConverter.getCPtr(timeConverter), ScheduledCallbackWrapper.getCPtr(callback), transient);
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Omits both flags; the callback is still passed as a handle, and a null callback reaches native
  /// code as whatever ScheduledCallbackWrapper.getCPtr returns for null.
  /// </summary>
  public static int Create(MusicGenerator music, IntPtr emitterEntity, uint emitterObject, string event_name, TimeConverter timeConverter, DaldalinScheduledCallbackWrapper callback) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_ScheduledPlaySound_Create__SWIG_2(MusicGenerator.getCPtr(music), emitterEntity, emitterObject, event_name, TimeConverter.getCPtr(timeConverter), ScheduledCallbackWrapper.getCPtr(callback));
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Shortest emitter form: only music, emitter entity and object, event name and time converter
  /// are sent, so callback and both flags are left to the native defaults of entry point 3.
  /// </summary>
  public static int Create(MusicGenerator music, IntPtr emitterEntity, uint emitterObject, string event_name, TimeConverter timeConverter) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_ScheduledPlaySound_Create__SWIG_3(MusicGenerator.getCPtr(music), emitterEntity, emitterObject, event_name, TimeConverter.getCPtr(timeConverter));
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as the first overload without an emitter: the entity pointer and object id are not passed
  /// at all, and the native entry point decides which emitter, if any, to use.
  /// </summary>
  public static int Create(MusicGenerator music, string event_name, TimeConverter timeConverter, DaldalinScheduledCallbackWrapper callback, bool transient, bool use_slop_window) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_ScheduledPlaySound_Create__SWIG_4(MusicGenerator.getCPtr(music), event_name, TimeConverter.getCPtr(timeConverter), ScheduledCallbackWrapper.getCPtr(callback), transient, use_slop_window);
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static int Create(MusicGenerator music, string event_name, TimeConverter timeConverter, DaldalinScheduledCallbackWrapper callback, bool transient) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_ScheduledPlaySound_Create__SWIG_5(MusicGenerator.getCPtr(music), event_name, TimeConverter.getCPtr(timeConverter), ScheduledCallbackWrapper.getCPtr(callback), transient);
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static int Create(MusicGenerator music, string event_name, TimeConverter timeConverter, DaldalinScheduledCallbackWrapper callback) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_ScheduledPlaySound_Create__SWIG_6(MusicGenerator.getCPtr(music), event_name, TimeConverter.getCPtr(timeConverter), ScheduledCallbackWrapper.getCPtr(callback));
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Smallest string-based form, music, event name and converter; Create(music, "evt", tc) goes to
  /// native entry point 7 with three arguments and returns its int or throws its pending exception.
  /// </summary>
  public static int Create(MusicGenerator music, string event_name, TimeConverter timeConverter) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_ScheduledPlaySound_Create__SWIG_7(MusicGenerator.getCPtr(music), event_name, TimeConverter.getCPtr(timeConverter));
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Swaps the event-name string for a PlayArgs wrapper, which is passed as a handle through
  /// PlayArgs.getCPtr instead of as a marshalled string.
  /// </summary>
  public static int Create(MusicGenerator music, IntPtr emitterEntity, uint emitterObject, PlayArgs playArgs, TimeConverter timeConverter, DaldalinScheduledCallbackWrapper callback, bool transient, bool use_slop_window) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_ScheduledPlaySound_Create__SWIG_8(MusicGenerator.getCPtr(music), emitterEntity, emitterObject, PlayArgs.getCPtr(playArgs), TimeConverter.getCPtr(timeConverter), ScheduledCallbackWrapper.getCPtr(callback), transient, use_slop_window);
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static int Create(MusicGenerator music, IntPtr emitterEntity, uint emitterObject, PlayArgs playArgs, TimeConverter timeConverter, DaldalinScheduledCallbackWrapper callback, bool transient) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_ScheduledPlaySound_Create__SWIG_9(MusicGenerator.getCPtr(music), emitterEntity, emitterObject, PlayArgs.getCPtr(playArgs), TimeConverter.getCPtr(timeConverter), ScheduledCallbackWrapper.getCPtr(callback), transient);
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static int Create(MusicGenerator music, IntPtr emitterEntity, uint emitterObject, PlayArgs playArgs, TimeConverter timeConverter, DaldalinScheduledCallbackWrapper callback) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_ScheduledPlaySound_Create__SWIG_10(MusicGenerator.getCPtr(music), emitterEntity, emitterObject, PlayArgs.getCPtr(playArgs), TimeConverter.getCPtr(timeConverter), ScheduledCallbackWrapper.getCPtr(callback));
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static int Create(MusicGenerator music, IntPtr emitterEntity, uint emitterObject, PlayArgs playArgs, TimeConverter timeConverter) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_ScheduledPlaySound_Create__SWIG_11(MusicGenerator.getCPtr(music), emitterEntity, emitterObject, PlayArgs.getCPtr(playArgs), TimeConverter.getCPtr(timeConverter));
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// PlayArgs form without emitter, keeping callback and both flags; entry points 12 to 15 mirror 4
  /// to 7 but with PlayArgs.
  /// </summary>
  public static int Create(MusicGenerator music, PlayArgs playArgs, TimeConverter timeConverter, DaldalinScheduledCallbackWrapper callback, bool transient, bool use_slop_window) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_ScheduledPlaySound_Create__SWIG_12(MusicGenerator.getCPtr(music), PlayArgs.getCPtr(playArgs), TimeConverter.getCPtr(timeConverter), ScheduledCallbackWrapper.getCPtr(callback), transient, use_slop_window);
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static int Create(MusicGenerator music, PlayArgs playArgs, TimeConverter timeConverter, DaldalinScheduledCallbackWrapper callback, bool transient) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_ScheduledPlaySound_Create__SWIG_13(MusicGenerator.getCPtr(music), PlayArgs.getCPtr(playArgs), TimeConverter.getCPtr(timeConverter), ScheduledCallbackWrapper.getCPtr(callback), transient);
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static int Create(MusicGenerator music, PlayArgs playArgs, TimeConverter timeConverter, DaldalinScheduledCallbackWrapper callback) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_ScheduledPlaySound_Create__SWIG_14(MusicGenerator.getCPtr(music), PlayArgs.getCPtr(playArgs), TimeConverter.getCPtr(timeConverter), ScheduledCallbackWrapper.getCPtr(callback));
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Minimal PlayArgs form: music handle, PlayArgs handle and converter handle, with everything
  /// else left to the native call.
  /// </summary>
  public static int Create(MusicGenerator music, PlayArgs playArgs, TimeConverter timeConverter) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_ScheduledPlaySound_Create__SWIG_15(MusicGenerator.getCPtr(music), PlayArgs.getCPtr(playArgs), TimeConverter.getCPtr(timeConverter));
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// From here on, music is a uint passed by value with no getCPtr step, so no MusicGenerator
  /// wrapper is needed; these sixteen overloads mirror the first sixteen in the same order, entry
  /// points 16 to 31.
  /// </summary>
  public static int Create(uint music, IntPtr emitterEntity, uint emitterObject, string event_name, TimeConverter timeConverter, DaldalinScheduledCallbackWrapper callback, bool transient, bool use_slop_window) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_ScheduledPlaySound_Create__SWIG_16(music, emitterEntity, emitterObject, event_name, TimeConverter.getCPtr(timeConverter), ScheduledCallbackWrapper.getCPtr(callback), transient, use_slop_window);
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static int Create(uint music, IntPtr emitterEntity, uint emitterObject, string event_name, TimeConverter timeConverter, DaldalinScheduledCallbackWrapper callback, bool transient) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_ScheduledPlaySound_Create__SWIG_17(music, emitterEntity, emitterObject, event_name, TimeConverter.getCPtr(timeConverter), ScheduledCallbackWrapper.getCPtr(callback), transient);
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static int Create(uint music, IntPtr emitterEntity, uint emitterObject, string event_name, TimeConverter timeConverter, DaldalinScheduledCallbackWrapper callback) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_ScheduledPlaySound_Create__SWIG_18(music, emitterEntity, emitterObject, event_name, TimeConverter.getCPtr(timeConverter), ScheduledCallbackWrapper.getCPtr(callback));
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static int Create(uint music, IntPtr emitterEntity, uint emitterObject, string event_name, TimeConverter timeConverter) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_ScheduledPlaySound_Create__SWIG_19(music, emitterEntity, emitterObject, event_name, TimeConverter.getCPtr(timeConverter));
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// uint music with event name, no emitter, full callback and flags; it matches entry point 4
  /// except for how the music is given.
  /// </summary>
  public static int Create(uint music, string event_name, TimeConverter timeConverter, DaldalinScheduledCallbackWrapper callback, bool transient, bool use_slop_window) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_ScheduledPlaySound_Create__SWIG_20(music, event_name, TimeConverter.getCPtr(timeConverter), ScheduledCallbackWrapper.getCPtr(callback), transient, use_slop_window);
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static int Create(uint music, string event_name, TimeConverter timeConverter, DaldalinScheduledCallbackWrapper callback, bool transient) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_ScheduledPlaySound_Create__SWIG_21(music, event_name, TimeConverter.getCPtr(timeConverter), ScheduledCallbackWrapper.getCPtr(callback), transient);
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static int Create(uint music, string event_name, TimeConverter timeConverter, DaldalinScheduledCallbackWrapper callback) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_ScheduledPlaySound_Create__SWIG_22(music, event_name, TimeConverter.getCPtr(timeConverter), ScheduledCallbackWrapper.getCPtr(callback));
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Smallest uint and string form: a number, a string and one converter handle reach native entry
  /// point 23.
  /// </summary>
  public static int Create(uint music, string event_name, TimeConverter timeConverter) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_ScheduledPlaySound_Create__SWIG_23(music, event_name, TimeConverter.getCPtr(timeConverter));
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// uint music with PlayArgs and emitter, all optional values given; the last group of four again
  /// drops use_slop_window, then transient, then the callback.
  /// </summary>
  public static int Create(uint music, IntPtr emitterEntity, uint emitterObject, PlayArgs playArgs, TimeConverter timeConverter, DaldalinScheduledCallbackWrapper callback, bool transient, bool use_slop_window) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_ScheduledPlaySound_Create__SWIG_24(music, emitterEntity, emitterObject, PlayArgs.getCPtr(playArgs), TimeConverter.getCPtr(timeConverter), ScheduledCallbackWrapper.getCPtr(callback), transient, use_slop_window);
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static int Create(uint music, IntPtr emitterEntity, uint emitterObject, PlayArgs playArgs, TimeConverter timeConverter, DaldalinScheduledCallbackWrapper callback, bool transient) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_ScheduledPlaySound_Create__SWIG_25(music, emitterEntity, emitterObject, PlayArgs.getCPtr(playArgs), TimeConverter.getCPtr(timeConverter), ScheduledCallbackWrapper.getCPtr(callback), transient);
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static int Create(uint music, IntPtr emitterEntity, uint emitterObject, PlayArgs playArgs, TimeConverter timeConverter, DaldalinScheduledCallbackWrapper callback) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_ScheduledPlaySound_Create__SWIG_26(music, emitterEntity, emitterObject, PlayArgs.getCPtr(playArgs), TimeConverter.getCPtr(timeConverter), ScheduledCallbackWrapper.getCPtr(callback));
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static int Create(uint music, IntPtr emitterEntity, uint emitterObject, PlayArgs playArgs, TimeConverter timeConverter) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_ScheduledPlaySound_Create__SWIG_27(music, emitterEntity, emitterObject, PlayArgs.getCPtr(playArgs), TimeConverter.getCPtr(timeConverter));
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// uint music with PlayArgs and no emitter; only the PlayArgs, converter and callback arguments
  /// become handles.
  /// </summary>
  public static int Create(uint music, PlayArgs playArgs, TimeConverter timeConverter, DaldalinScheduledCallbackWrapper callback, bool transient, bool use_slop_window) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_ScheduledPlaySound_Create__SWIG_28(music, PlayArgs.getCPtr(playArgs), TimeConverter.getCPtr(timeConverter), ScheduledCallbackWrapper.getCPtr(callback), transient, use_slop_window);
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static int Create(uint music, PlayArgs playArgs, TimeConverter timeConverter, DaldalinScheduledCallbackWrapper callback, bool transient) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_ScheduledPlaySound_Create__SWIG_29(music, PlayArgs.getCPtr(playArgs), TimeConverter.getCPtr(timeConverter), ScheduledCallbackWrapper.getCPtr(callback), transient);
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static int Create(uint music, PlayArgs playArgs, TimeConverter timeConverter, DaldalinScheduledCallbackWrapper callback) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_ScheduledPlaySound_Create__SWIG_30(music, PlayArgs.getCPtr(playArgs), TimeConverter.getCPtr(timeConverter), ScheduledCallbackWrapper.getCPtr(callback));
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Last Create form: uint music, PlayArgs handle and converter handle, with the same
  /// pending-exception check as every Create overload.
  /// </summary>
  public static int Create(uint music, PlayArgs playArgs, TimeConverter timeConverter) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_ScheduledPlaySound_Create__SWIG_31(music, PlayArgs.getCPtr(playArgs), TimeConverter.getCPtr(timeConverter));
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes an int tick instead of a TimeConverter and has no transient or slop-window flags; the
  /// tick goes to native code as is, so its range is checked, if at all, on the native side.
  /// </summary>
  public static int CreateRepeatingAtTickInBar(MusicGenerator music, IntPtr emitterEntity, uint emitterObject, string event_name, int tick, DaldalinScheduledCallbackWrapper callback) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_ScheduledPlaySound_CreateRepeatingAtTickInBar__SWIG_0(MusicGenerator.getCPtr(music), emitterEntity, emitterObject, event_name, tick, ScheduledCallbackWrapper.getCPtr(callback));
    // The event-name overloads of this method return right after the native call with no
    // pending-exception check, so an exception the native side records here is not thrown at this
    // point.
    return ret;
  }

  public static int CreateRepeatingAtTickInBar(MusicGenerator music, IntPtr emitterEntity, uint emitterObject, string event_name, int tick) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_ScheduledPlaySound_CreateRepeatingAtTickInBar__SWIG_1(MusicGenerator.getCPtr(music), emitterEntity, emitterObject, event_name, tick);
    return ret;
  }

  public static int CreateRepeatingAtTickInBar(MusicGenerator music, string event_name, int tick, DaldalinScheduledCallbackWrapper callback) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_ScheduledPlaySound_CreateRepeatingAtTickInBar__SWIG_2(MusicGenerator.getCPtr(music), event_name, tick, ScheduledCallbackWrapper.getCPtr(callback));
    return ret;
  }

  /// <summary>
  /// Minimal event-name repeating form: MusicGenerator handle, event name and tick only.
  /// </summary>
  public static int CreateRepeatingAtTickInBar(MusicGenerator music, string event_name, int tick) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_ScheduledPlaySound_CreateRepeatingAtTickInBar__SWIG_3(MusicGenerator.getCPtr(music), event_name, tick);
    return ret;
  }

  /// <summary>
  /// PlayArgs repeating forms, unlike the event-name ones above, check for a pending native
  /// exception and throw it before returning.
  /// </summary>
  public static int CreateRepeatingAtTickInBar(MusicGenerator music, IntPtr emitterEntity, uint emitterObject, PlayArgs playArgs, int tick, DaldalinScheduledCallbackWrapper callback) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_ScheduledPlaySound_CreateRepeatingAtTickInBar__SWIG_4(MusicGenerator.getCPtr(music), emitterEntity, emitterObject, PlayArgs.getCPtr(playArgs), tick, ScheduledCallbackWrapper.getCPtr(callback));
    // As in Create, a pending exception replaces the int result, so the caller gets either the
    // value or an exception, never both.
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static int CreateRepeatingAtTickInBar(MusicGenerator music, IntPtr emitterEntity, uint emitterObject, PlayArgs playArgs, int tick) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_ScheduledPlaySound_CreateRepeatingAtTickInBar__SWIG_5(MusicGenerator.getCPtr(music), emitterEntity, emitterObject, PlayArgs.getCPtr(playArgs), tick);
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static int CreateRepeatingAtTickInBar(MusicGenerator music, PlayArgs playArgs, int tick, DaldalinScheduledCallbackWrapper callback) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_ScheduledPlaySound_CreateRepeatingAtTickInBar__SWIG_6(MusicGenerator.getCPtr(music), PlayArgs.getCPtr(playArgs), tick, ScheduledCallbackWrapper.getCPtr(callback));
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Minimal PlayArgs repeating form with a MusicGenerator: two handles and the tick.
  /// </summary>
  public static int CreateRepeatingAtTickInBar(MusicGenerator music, PlayArgs playArgs, int tick) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_ScheduledPlaySound_CreateRepeatingAtTickInBar__SWIG_7(MusicGenerator.getCPtr(music), PlayArgs.getCPtr(playArgs), tick);
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// uint-music repeating forms, entry points 8 to 15, follow the same order as 0 to 7, with the
  /// same split: the string versions return directly and the PlayArgs versions check for
  /// exceptions.
  /// </summary>
  public static int CreateRepeatingAtTickInBar(uint music, IntPtr emitterEntity, uint emitterObject, string event_name, int tick, DaldalinScheduledCallbackWrapper callback) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_ScheduledPlaySound_CreateRepeatingAtTickInBar__SWIG_8(music, emitterEntity, emitterObject, event_name, tick, ScheduledCallbackWrapper.getCPtr(callback));
    return ret;
  }

  public static int CreateRepeatingAtTickInBar(uint music, IntPtr emitterEntity, uint emitterObject, string event_name, int tick) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_ScheduledPlaySound_CreateRepeatingAtTickInBar__SWIG_9(music, emitterEntity, emitterObject, event_name, tick);
    return ret;
  }

  public static int CreateRepeatingAtTickInBar(uint music, string event_name, int tick, DaldalinScheduledCallbackWrapper callback) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_ScheduledPlaySound_CreateRepeatingAtTickInBar__SWIG_10(music, event_name, tick, ScheduledCallbackWrapper.getCPtr(callback));
    return ret;
  }

  /// <summary>
  /// Smallest repeating form, a uint, an event name and a tick, passed by value except the string,
  /// which is marshalled.
  /// </summary>
  public static int CreateRepeatingAtTickInBar(uint music, string event_name, int tick) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_ScheduledPlaySound_CreateRepeatingAtTickInBar__SWIG_11(music, event_name, tick);
    return ret;
  }

  /// <summary>
  /// uint music with emitter and PlayArgs; the PlayArgs handle comes from PlayArgs.getCPtr, and the
  /// exception check follows.
  /// </summary>
  public static int CreateRepeatingAtTickInBar(uint music, IntPtr emitterEntity, uint emitterObject, PlayArgs playArgs, int tick, DaldalinScheduledCallbackWrapper callback) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_ScheduledPlaySound_CreateRepeatingAtTickInBar__SWIG_12(music, emitterEntity, emitterObject, PlayArgs.getCPtr(playArgs), tick, ScheduledCallbackWrapper.getCPtr(callback));
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static int CreateRepeatingAtTickInBar(uint music, IntPtr emitterEntity, uint emitterObject, PlayArgs playArgs, int tick) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_ScheduledPlaySound_CreateRepeatingAtTickInBar__SWIG_13(music, emitterEntity, emitterObject, PlayArgs.getCPtr(playArgs), tick);
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static int CreateRepeatingAtTickInBar(uint music, PlayArgs playArgs, int tick, DaldalinScheduledCallbackWrapper callback) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_ScheduledPlaySound_CreateRepeatingAtTickInBar__SWIG_14(music, PlayArgs.getCPtr(playArgs), tick, ScheduledCallbackWrapper.getCPtr(callback));
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Last overload: uint music, PlayArgs handle and tick, with the exception check, which ends the
  /// sixteen repeating-at-tick variants.
  /// </summary>
  public static int CreateRepeatingAtTickInBar(uint music, PlayArgs playArgs, int tick) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_ScheduledPlaySound_CreateRepeatingAtTickInBar__SWIG_15(music, PlayArgs.getCPtr(playArgs), tick);
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
