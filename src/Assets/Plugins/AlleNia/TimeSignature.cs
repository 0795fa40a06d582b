/*
 * Wraps a native time signature built from a numerator and denominator, with getters that read the
 * values and the ticks per beat back from the native object. Wrappers from the public constructor
 * own their native object; internal ones depend on the flag passed.
 */
using System;
using System.Runtime.InteropServices;

namespace Daldalin.Audio {

public class TimeSignature : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal TimeSignature(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// The values are passed unchecked, so a zero or negative denominator reaches the native
  /// constructor as given.
  /// </summary>
  public TimeSignature(int num, int denom) : this(DaldalinAudioPluginPINVOKE.CSharp_new_TimeSignature(num, denom), true) {
  }

  internal static HandleRef getCPtr(TimeSignature obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TimeSignature() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        DaldalinAudioPluginPINVOKE.CSharp_delete_TimeSignature(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public int GetNum() {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_TimeSignature_GetNum(swigCPtr);
    return ret;
  }

  public int GetDenom() {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_TimeSignature_GetDenom(swigCPtr);
    return ret;
  }

  public int GetTicksPerBeat() {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_TimeSignature_GetTicksPerBeat(swigCPtr);
    return ret;
  }

}

}
