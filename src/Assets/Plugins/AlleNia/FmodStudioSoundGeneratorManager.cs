/*
 * Wraps a native manager for Studio sound generators that allocates generators and starts playback
 * from PlayArgs. Every result is a non-owning wrapper, and the class has no finalizer.
 */
namespace Daldalin.Audio {

using System;
using System.Runtime.InteropServices;

public class FmodStudioSoundGeneratorManager : AudioGeneratorManager {
  private HandleRef swigCPtr;

  internal FmodStudioSoundGeneratorManager(IntPtr cPtr, bool cMemoryOwn) : base(DaldalinAudioPluginPINVOKE.CSharp_FmodStudioSoundGeneratorManagerUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(FmodStudioSoundGeneratorManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// An owning wrapper throws here after clearing its flag, so base.Dispose runs only for a
  /// non-owning wrapper or on a later call.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        throw new MethodAccessException("C++ destructor does not have public access");
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public FmodStudioSoundGenerator AllocateGenerator() {
    IntPtr cPtr = DaldalinAudioPluginPINVOKE.CSharp_FmodStudioSoundGeneratorManager_AllocateGenerator(swigCPtr);
    FmodStudioSoundGenerator ret = (cPtr == IntPtr.Zero) ? null : new FmodStudioSoundGenerator(cPtr, false);
    return ret;
  }

  public override AudioGenerator Play(PlayArgs args) {
    IntPtr cPtr = DaldalinAudioPluginPINVOKE.CSharp_FmodStudioSoundGeneratorManager_Play(swigCPtr, PlayArgs.getCPtr(args));
    // Returns the base AudioGenerator wrapper, not FmodStudioSoundGenerator. A zero pointer gives
    // null, and a pending native exception replaces the result.
    AudioGenerator ret = (cPtr == IntPtr.Zero) ? null : new AudioGenerator(cPtr, false);
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
