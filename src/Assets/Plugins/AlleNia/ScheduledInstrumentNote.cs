/*
 * Schedules native instrument note events from C# through static factories that each return an int
 * from native code; none of them returns a ScheduledInstrumentNote wrapper. Create takes a
 * TimeConverter and CreateRepeatingAtTickInBar takes an int tick. Each comes in two families that
 * address the music either by a MusicGenerator object or by a uint handle, and the shorter
 * overloads call separate native entries that omit trailing arguments. Only the Create overloads
 * check afterwards for an error recorded by native code. The class itself wraps a native object
 * derived from SchedulerEventAction.
 */
namespace Daldalin.Audio {

using System;
using System.Runtime.InteropServices;

public class ScheduledInstrumentNote : SchedulerEventAction {
  /// <summary>
  /// Pointer as this derived type; the base receives the address from the upcast call instead.
  /// </summary>
  private HandleRef swigCPtr;

  internal ScheduledInstrumentNote(IntPtr cPtr, bool cMemoryOwn) : base(DaldalinAudioPluginPINVOKE.CSharp_ScheduledInstrumentNoteUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static new HandleRef getCPtr(ScheduledInstrumentNote obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ScheduledInstrumentNote() {
    Dispose();
  }

  /// <summary>
  /// Deletes as the derived type under lock(this), zeroes this pointer, then chains to the base
  /// with the ownership flag already cleared.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        DaldalinAudioPluginPINVOKE.CSharp_delete_ScheduledInstrumentNote(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// The fullest form that takes a MusicGenerator. note, velocity and channel are bytes, so the
  /// type limits each to 0–255. The callback goes through ScheduledCallbackWrapper.getCPtr, which
  /// needs DaldalinScheduledCallbackWrapper to convert to ScheduledCallbackWrapper; a null callback
  /// becomes a zero handle.
  /// </summary>
  public static int Create(MusicGenerator music, uint instrumentHandle, TimeConverter timeConverter, bool note_on, byte note, byte velocity, byte channel, DaldalinScheduledCallbackWrapper callback, bool transient, bool use_slop_window) {
    // A null music or timeConverter is likewise sent as a zero handle.
    int ret = DaldalinAudioPluginPINVOKE.CSharp_ScheduledInstrumentNote_Create__SWIG_0(MusicGenerator.getCPtr(music), instrumentHandle, TimeConverter.getCPtr(timeConverter), note_on, note, velocity, channel, ScheduledCallbackWrapper.getCPtr(callback), transient, use_slop_window);
    // If native code recorded an error during the call, it is thrown here and the int is not
    // returned.
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as the fullest form, minus use_slop_window.
  /// </summary>
  public static int Create(MusicGenerator music, uint instrumentHandle, TimeConverter timeConverter, bool note_on, byte note, byte velocity, byte channel, DaldalinScheduledCallbackWrapper callback, bool transient) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_ScheduledInstrumentNote_Create__SWIG_1(MusicGenerator.getCPtr(music), instrumentHandle, TimeConverter.getCPtr(timeConverter), note_on, note, velocity, channel, ScheduledCallbackWrapper.getCPtr(callback), transient);
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Also drops transient.
  /// </summary>
  public static int Create(MusicGenerator music, uint instrumentHandle, TimeConverter timeConverter, bool note_on, byte note, byte velocity, byte channel, DaldalinScheduledCallbackWrapper callback) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_ScheduledInstrumentNote_Create__SWIG_2(MusicGenerator.getCPtr(music), instrumentHandle, TimeConverter.getCPtr(timeConverter), note_on, note, velocity, channel, ScheduledCallbackWrapper.getCPtr(callback));
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Also drops the callback, so no callback handle is passed at all.
  /// </summary>
  public static int Create(MusicGenerator music, uint instrumentHandle, TimeConverter timeConverter, bool note_on, byte note, byte velocity, byte channel) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_ScheduledInstrumentNote_Create__SWIG_3(MusicGenerator.getCPtr(music), instrumentHandle, TimeConverter.getCPtr(timeConverter), note_on, note, velocity, channel);
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Also drops channel, leaving only note and velocity.
  /// </summary>
  public static int Create(MusicGenerator music, uint instrumentHandle, TimeConverter timeConverter, bool note_on, byte note, byte velocity) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_ScheduledInstrumentNote_Create__SWIG_4(MusicGenerator.getCPtr(music), instrumentHandle, TimeConverter.getCPtr(timeConverter), note_on, note, velocity);
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Handle family: music is a uint passed through unchanged, with no getCPtr step. The remaining
  /// arguments and checks match the MusicGenerator overload above.
  /// </summary>
  public static int Create(uint music, uint instrumentHandle, TimeConverter timeConverter, bool note_on, byte note, byte velocity, byte channel, DaldalinScheduledCallbackWrapper callback, bool transient, bool use_slop_window) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_ScheduledInstrumentNote_Create__SWIG_5(music, instrumentHandle, TimeConverter.getCPtr(timeConverter), note_on, note, velocity, channel, ScheduledCallbackWrapper.getCPtr(callback), transient, use_slop_window);
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Handle form without use_slop_window.
  /// </summary>
  public static int Create(uint music, uint instrumentHandle, TimeConverter timeConverter, bool note_on, byte note, byte velocity, byte channel, DaldalinScheduledCallbackWrapper callback, bool transient) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_ScheduledInstrumentNote_Create__SWIG_6(music, instrumentHandle, TimeConverter.getCPtr(timeConverter), note_on, note, velocity, channel, ScheduledCallbackWrapper.getCPtr(callback), transient);
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Handle form without transient either.
  /// </summary>
  public static int Create(uint music, uint instrumentHandle, TimeConverter timeConverter, bool note_on, byte note, byte velocity, byte channel, DaldalinScheduledCallbackWrapper callback) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_ScheduledInstrumentNote_Create__SWIG_7(music, instrumentHandle, TimeConverter.getCPtr(timeConverter), note_on, note, velocity, channel, ScheduledCallbackWrapper.getCPtr(callback));
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Handle form without the callback.
  /// </summary>
  public static int Create(uint music, uint instrumentHandle, TimeConverter timeConverter, bool note_on, byte note, byte velocity, byte channel) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_ScheduledInstrumentNote_Create__SWIG_8(music, instrumentHandle, TimeConverter.getCPtr(timeConverter), note_on, note, velocity, channel);
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Handle form without channel, mirroring the last MusicGenerator overload.
  /// </summary>
  public static int Create(uint music, uint instrumentHandle, TimeConverter timeConverter, bool note_on, byte note, byte velocity) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_ScheduledInstrumentNote_Create__SWIG_9(music, instrumentHandle, TimeConverter.getCPtr(timeConverter), note_on, note, velocity);
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Repeating form keyed on an int tick instead of a TimeConverter. Unlike Create, no check for a
  /// recorded native error follows, so the native int is returned directly.
  /// </summary>
  public static int CreateRepeatingAtTickInBar(MusicGenerator music, uint instrumentHandle, int tick, bool note_on, byte note, byte velocity, byte channel, DaldalinScheduledCallbackWrapper callback) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_ScheduledInstrumentNote_CreateRepeatingAtTickInBar__SWIG_0(MusicGenerator.getCPtr(music), instrumentHandle, tick, note_on, note, velocity, channel, ScheduledCallbackWrapper.getCPtr(callback));
    return ret;
  }

  /// <summary>
  /// Drops the callback.
  /// </summary>
  public static int CreateRepeatingAtTickInBar(MusicGenerator music, uint instrumentHandle, int tick, bool note_on, byte note, byte velocity, byte channel) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_ScheduledInstrumentNote_CreateRepeatingAtTickInBar__SWIG_1(MusicGenerator.getCPtr(music), instrumentHandle, tick, note_on, note, velocity, channel);
    return ret;
  }

  /// <summary>
  /// Drops channel as well.
  /// </summary>
  public static int CreateRepeatingAtTickInBar(MusicGenerator music, uint instrumentHandle, int tick, bool note_on, byte note, byte velocity) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_ScheduledInstrumentNote_CreateRepeatingAtTickInBar__SWIG_2(MusicGenerator.getCPtr(music), instrumentHandle, tick, note_on, note, velocity);
    return ret;
  }

  /// <summary>
  /// uint-handle counterparts of the three overloads above, with the same omissions in the same
  /// order and likewise no error check.
  /// </summary>
  public static int CreateRepeatingAtTickInBar(uint music, uint instrumentHandle, int tick, bool note_on, byte note, byte velocity, byte channel, DaldalinScheduledCallbackWrapper callback) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_ScheduledInstrumentNote_CreateRepeatingAtTickInBar__SWIG_3(music, instrumentHandle, tick, note_on, note, velocity, channel, ScheduledCallbackWrapper.getCPtr(callback));
    return ret;
  }

  public static int CreateRepeatingAtTickInBar(uint music, uint instrumentHandle, int tick, bool note_on, byte note, byte velocity, byte channel) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_ScheduledInstrumentNote_CreateRepeatingAtTickInBar__SWIG_4(music, instrumentHandle, tick, note_on, note, velocity, channel);
    return ret;
  }

  public static int CreateRepeatingAtTickInBar(uint music, uint instrumentHandle, int tick, bool note_on, byte note, byte velocity) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_ScheduledInstrumentNote_CreateRepeatingAtTickInBar__SWIG_5(music, instrumentHandle, tick, note_on, note, velocity);
    return ret;
  }

}

}
