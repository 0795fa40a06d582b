/*
 * Holds a native MIDI track pointer and has no operations besides disposal. Disposal deletes the
 * native object once, and only when swigCMemOwn is set.
 */
using System;
using System.Runtime.InteropServices;

namespace Daldalin.Audio {

public class MidiTrack : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal MidiTrack(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(MidiTrack obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~MidiTrack() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        DaldalinAudioPluginPINVOKE.CSharp_delete_MidiTrack(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

}

}
