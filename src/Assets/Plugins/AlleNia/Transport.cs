/*
 * Wraps a native transport object and names its playback states; ToSymbol turns a State into a
 * string through a static native call that needs no instance.
 */
using System;
using System.Runtime.InteropServices;

namespace Daldalin.Audio {

public class Transport : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Transport(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Transport obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Transport() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        DaldalinAudioPluginPINVOKE.CSharp_delete_Transport(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public static string ToSymbol(Transport.State s) {
    string ret = DaldalinAudioPluginPINVOKE.CSharp_Transport_ToSymbol((int)s);
    return ret;
  }

  /// <summary>
  /// ToSymbol sends these as their integer values, so renumbering an entry changes what the native
  /// side receives; for example, kPaused is sent as 4.
  /// </summary>
  public enum State {
    kInvalid = 0,
    kPreBuffering = 1,
    kPlayRequested = 2,
    kPlaying = 3,
    kPaused = 4,
    kStopped = 5,
    kStopping = 6
  }
}

}
