/*
 * Wraps a native MIDI play cursor. Dispose, or the finalizer if Dispose never ran, deletes it once
 * and only when it is owned.
 */
namespace Daldalin.Audio {
using System;
using System.Runtime.InteropServices;

public class MidiPlayCursor : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal MidiPlayCursor(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Creates a new native cursor and takes ownership of it, so Dispose deletes it.
  /// </summary>
  public MidiPlayCursor() : this(DaldalinAudioPluginPINVOKE.CSharp_new_MidiPlayCursor(), true) {
  }

  internal static HandleRef getCPtr(MidiPlayCursor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~MidiPlayCursor() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        DaldalinAudioPluginPINVOKE.CSharp_delete_MidiPlayCursor(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// This class keeps no reference to the delegates. If native code calls them later, something
  /// else must keep them alive.
  /// </summary>
  public void SetCallbacks(MidiMessageCallback messageCallback, MidiTextCallback textCallback, IntPtr obj) {
    DaldalinAudioPluginPINVOKE.CSharp_MidiPlayCursor_SetCallbacks(swigCPtr, messageCallback, textCallback, obj);
  }

}

}
