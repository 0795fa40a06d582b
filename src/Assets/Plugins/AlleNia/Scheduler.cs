/*
 * Wraps a native scheduler so managed code can cancel one event by id, or many by game object id,
 * instrument generator or sound name. It also defines enums for result codes, tick positions
 * within a bar and bar subdivisions.
 */
namespace Daldalin.Audio {

using System;
using System.Runtime.InteropServices;

public class Scheduler : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Scheduler(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Scheduler obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Scheduler() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        DaldalinAudioPluginPINVOKE.CSharp_delete_Scheduler(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public void CancelEvent(int event_id) {
    DaldalinAudioPluginPINVOKE.CSharp_Scheduler_CancelEvent(swigCPtr, event_id);
  }

  public bool CancelEvents(uint gameObjectId) {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_Scheduler_CancelEvents__SWIG_0(swigCPtr, gameObjectId);
    return ret;
  }

  public bool CancelEvents(InstrumentGenerator generator) {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_Scheduler_CancelEvents__SWIG_1(swigCPtr, InstrumentGenerator.getCPtr(generator));
    return ret;
  }

  public bool CancelEvents(string soundName) {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_Scheduler_CancelEvents__SWIG_2(swigCPtr, soundName);
    return ret;
  }

  public enum SM_Result {
    kInSlopWindow = -1,
    kFailed = 0
  }

  /// <summary>
  /// The names count beat, e, and, a in steps of 120 ticks, so a beat is 480 ticks, kFourA (1800)
  /// is the last sixteenth of a four-beat bar, and that bar spans 1920 ticks.
  /// </summary>
  public enum TickAlignments {
    kOne = 0,
    kOneE = 120,
    kOneAnd = 240,
    kOneA = 360,
    kTwo = 480,
    kTwoE = 600,
    kTwoAnd = 720,
    kTwoA = 840,
    kThree = 960,
    kThreeE = 1080,
    kThreeAnd = 1200,
    kThreeA = 1320,
    kFour = 1440,
    kFourE = 1560,
    kFourAnd = 1680,
    kFourA = 1800
  }

  /// <summary>
  /// Counts per four-beat bar: 1920 ticks divided by kSixteenth (16) gives 120, the same step used
  /// in TickAlignments.
  /// </summary>
  public enum Subdivisions {
    kDownbeat = 1,
    kThreeOverFour = 3,
    kBeat = 4,
    kEighth = 8,
    kTriplet = 12,
    kSixteenth = 16,
    kThirtySecond = 32
  }

}

}
