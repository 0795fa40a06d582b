/*
 * Wraps a native manager as an AudioGeneratorManager subclass built from an upcast pointer. It
 * hands out timeline generators and starts playback from a PlayArgs object.
 */
namespace Daldalin.Audio {
using System;
using System.Runtime.InteropServices;

public class MusicTimelineGeneratorManager : AudioGeneratorManager {
  private HandleRef swigCPtr;

  internal MusicTimelineGeneratorManager(IntPtr cPtr, bool cMemoryOwn) : base(DaldalinAudioPluginPINVOKE.CSharp_MusicTimelineGeneratorManagerUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(MusicTimelineGeneratorManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        // An owning instance is never deleted from managed code. The flag is cleared and then the
        // exception is thrown, which leaves swigCPtr and the base untouched. A repeated call then
        // skips the throw and finishes the reset.
        throw new global::System.MethodAccessException("C++ destructor does not have public access");
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public MusicTimelineGenerator AllocateGenerator() {
    IntPtr cPtr = DaldalinAudioPluginPINVOKE.CSharp_MusicTimelineGeneratorManager_AllocateGenerator(swigCPtr);
    // The wrapper does not own the generator, so disposing it deletes nothing; a zero pointer
    // yields null.
    MusicTimelineGenerator ret = (cPtr == IntPtr.Zero) ? null : new MusicTimelineGenerator(cPtr, false);
    return ret;
  }

  public override AudioGenerator Play(PlayArgs args) {
    IntPtr cPtr = DaldalinAudioPluginPINVOKE.CSharp_MusicTimelineGeneratorManager_Play(swigCPtr, PlayArgs.getCPtr(args));
    AudioGenerator ret = (cPtr == IntPtr.Zero) ? null : new AudioGenerator(cPtr, false);
    // The check runs after wrapping, so on a native error the base-typed AudioGenerator wrapper is
    // dropped and the exception is thrown instead.
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
