/*
 * Wraps a native MIDI message built from three standard bytes, a tempo value or a time-signature
 * pair. It has getters for each of these kinds. MsgType reports which kind a message is, so
 * callers check it before choosing a getter. Owning wrappers delete the native message on Dispose
 * or in the finalizer. Wrappers returned by MidiEvent.GetMsg do not own their message.
 */
using System;
using System.Runtime.InteropServices;

namespace Daldalin.Audio {

public class MidiMsg : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal MidiMsg(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// The constructors are chosen by argument count: three bytes give the standard form, one int the
  /// tempo form, and two ints the time-signature form.
  /// </summary>
  public MidiMsg(byte s, byte d1, byte d2) : this(DaldalinAudioPluginPINVOKE.CSharp_new_MidiMsg__SWIG_0(s, d1, d2), true) {
  }

  public MidiMsg(int microsecPerBeat) : this(DaldalinAudioPluginPINVOKE.CSharp_new_MidiMsg__SWIG_1(microsecPerBeat), true) {
  }

  public MidiMsg(int numer, int denom) : this(DaldalinAudioPluginPINVOKE.CSharp_new_MidiMsg__SWIG_2(numer, denom), true) {
  }

  internal static HandleRef getCPtr(MidiMsg obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~MidiMsg() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        DaldalinAudioPluginPINVOKE.CSharp_delete_MidiMsg(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The native int is cast straight to Type. A value other than 1, 2, 4 or 8 gives an unnamed enum
  /// value instead of an error, so a switch on the result needs a default case.
  /// </summary>
  public MidiMsg.Type MsgType() {
    MidiMsg.Type ret = (MidiMsg.Type)DaldalinAudioPluginPINVOKE.CSharp_MidiMsg_MsgType(swigCPtr);
    return ret;
  }

  public byte GetStdStatus() {
    byte ret = DaldalinAudioPluginPINVOKE.CSharp_MidiMsg_GetStdStatus(swigCPtr);
    return ret;
  }

  public byte GetStdData1() {
    byte ret = DaldalinAudioPluginPINVOKE.CSharp_MidiMsg_GetStdData1(swigCPtr);
    return ret;
  }

  public byte GetStdData2() {
    byte ret = DaldalinAudioPluginPINVOKE.CSharp_MidiMsg_GetStdData2(swigCPtr);
    return ret;
  }

  public byte GetStdChannel() {
    byte ret = DaldalinAudioPluginPINVOKE.CSharp_MidiMsg_GetStdChannel(swigCPtr);
    return ret;
  }

  public byte GetStdStatusType() {
    byte ret = DaldalinAudioPluginPINVOKE.CSharp_MidiMsg_GetStdStatusType(swigCPtr);
    return ret;
  }

  public int GetMicrosecPerBeat() {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_MidiMsg_GetMicrosecPerBeat(swigCPtr);
    return ret;
  }

  public byte GetTimeSigNumer() {
    byte ret = DaldalinAudioPluginPINVOKE.CSharp_MidiMsg_GetTimeSigNumer(swigCPtr);
    return ret;
  }

  public byte GetTimeSigDenom() {
    byte ret = DaldalinAudioPluginPINVOKE.CSharp_MidiMsg_GetTimeSigDenom(swigCPtr);
    return ret;
  }

  public string GetText() {
    string ret = DaldalinAudioPluginPINVOKE.CSharp_MidiMsg_GetText(swigCPtr);
    return ret;
  }

  public byte GetTextType() {
    byte ret = DaldalinAudioPluginPINVOKE.CSharp_MidiMsg_GetTextType(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Each value is a distinct single bit, but the cast in MsgType does not check that only one bit
  /// is set.
  /// </summary>
  public enum Type {
    kStd = 1,
    kTempo = 2,
    kTimeSig = 4,
    kText = 8
  }

}

}
