/*
 * Wraps a native manager for stream generators: it hands out generators and starts playback from
 * PlayArgs, optionally with an audio-bus callback. Every pointer it returns is wrapped without
 * ownership, and the class has no finalizer. Neither the native manager nor what it hands out is
 * ever deleted from here.
 */
namespace Daldalin.Audio {

using System;
using System.Runtime.InteropServices;

public class FmodAudioStreamGeneratorManager : AudioGeneratorManager {
  private HandleRef swigCPtr;

  internal FmodAudioStreamGeneratorManager(IntPtr cPtr, bool cMemoryOwn) : base(DaldalinAudioPluginPINVOKE.CSharp_FmodAudioStreamGeneratorManagerUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(FmodAudioStreamGeneratorManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// If this wrapper is marked as owner, Dispose clears that flag and throws, since no native
  /// destructor is reachable. A second call then skips the throw, resets the handle and runs
  /// base.Dispose.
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

  public FmodAudioStreamGenerator AllocateGenerator() {
    IntPtr cPtr = DaldalinAudioPluginPINVOKE.CSharp_FmodAudioStreamGeneratorManager_AllocateGenerator(swigCPtr);
    FmodAudioStreamGenerator ret = (cPtr == IntPtr.Zero) ? null : new FmodAudioStreamGenerator(cPtr, false);
    return ret;
  }

  public virtual void Init() {
    DaldalinAudioPluginPINVOKE.CSharp_FmodAudioStreamGeneratorManager_Init(swigCPtr);
  }

  public override AudioGenerator Play(PlayArgs args) {
    IntPtr cPtr = DaldalinAudioPluginPINVOKE.CSharp_FmodAudioStreamGeneratorManager_Play(swigCPtr, PlayArgs.getCPtr(args));
    // The result is wrapped as a plain AudioGenerator, not the derived type. The pending-exception
    // check runs only after wrapping, so a thrown error discards that wrapper.
    AudioGenerator ret = (cPtr == IntPtr.Zero) ? null : new AudioGenerator(cPtr, false);
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public AudioGenerator PlayWithCallback(PlayArgs args, AudioBusCallable clientCallback) {
    IntPtr cPtr = DaldalinAudioPluginPINVOKE.CSharp_FmodAudioStreamGeneratorManager_PlayWithCallback(swigCPtr, PlayArgs.getCPtr(args), AudioBusCallable.getCPtr(clientCallback));
    AudioGenerator ret = (cPtr == IntPtr.Zero) ? null : new AudioGenerator(cPtr, false);
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
