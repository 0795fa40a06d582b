/*
 * Wraps a native manager for Mogg music generators, forwarding Init, AllocateGenerator and Play to
 * native code. Generators and playing instances it returns are wrapped without ownership. Its
 * Dispose throws while the wrapper owns the native manager.
 */
namespace Daldalin.Audio {

using System;
using System.Runtime.InteropServices;

public class MoggMusicGeneratorManager : AudioGeneratorManager {
  private HandleRef swigCPtr;

  internal MoggMusicGeneratorManager(IntPtr cPtr, bool cMemoryOwn) : base(DaldalinAudioPluginPINVOKE.CSharp_MoggMusicGeneratorManagerUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(MoggMusicGeneratorManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// When the wrapper owns the manager, Dispose clears the flag and throws, keeping the handle and
  /// skipping base.Dispose. A second call then only clears the handle.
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

  public MoggMusicGenerator AllocateGenerator() {
    IntPtr cPtr = DaldalinAudioPluginPINVOKE.CSharp_MoggMusicGeneratorManager_AllocateGenerator(swigCPtr);
    MoggMusicGenerator ret = (cPtr == IntPtr.Zero) ? null : new MoggMusicGenerator(cPtr, false);
    return ret;
  }

  public virtual void Init() {
    DaldalinAudioPluginPINVOKE.CSharp_MoggMusicGeneratorManager_Init(swigCPtr);
  }

  /// <summary>
  /// Returns a plain AudioGenerator wrapper. A queued native exception is thrown after that wrapper
  /// is built, so the caller gets the exception and not the wrapper.
  /// </summary>
  public override AudioGenerator Play(PlayArgs args) {
    IntPtr cPtr = DaldalinAudioPluginPINVOKE.CSharp_MoggMusicGeneratorManager_Play(swigCPtr, PlayArgs.getCPtr(args));
    AudioGenerator ret = (cPtr == IntPtr.Zero) ? null : new AudioGenerator(cPtr, false);
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
