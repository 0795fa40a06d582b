/*
 * Exposes Start, IsLoaded and GetResource on a native loader built from a ResourcePath. The public
 * constructor makes the loader owned, so Dispose or the finalizer deletes it once under a lock.
 * The Resource it hands back is not owned by its wrapper.
 */
namespace Daldalin.Audio {

using System;
using System.Runtime.InteropServices;

public class ResourceLoader : IDisposable {
  protected bool swigCMemOwn;
  private HandleRef swigCPtr;

  internal ResourceLoader(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public ResourceLoader(ResourcePath file) : this(DaldalinAudioPluginPINVOKE.CSharp_new_ResourceLoader(ResourcePath.getCPtr(file)), true) {
    // If native code recorded an error, construction throws. The instance already exists by then,
    // so its finalizer still deletes the native loader when the pointer is non-zero.
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
  }

  internal static HandleRef getCPtr(ResourceLoader obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ResourceLoader() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        DaldalinAudioPluginPINVOKE.CSharp_delete_ResourceLoader(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public virtual int ThreadStart() {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_ResourceLoader_ThreadStart(swigCPtr);
    return ret;
  }

  public virtual void ThreadDone(int arg0) {
    DaldalinAudioPluginPINVOKE.CSharp_ResourceLoader_ThreadDone(swigCPtr, arg0);
  }

  public void Start() {
    DaldalinAudioPluginPINVOKE.CSharp_ResourceLoader_Start(swigCPtr);
  }

  public bool IsLoaded() {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_ResourceLoader_IsLoaded(swigCPtr);
    return ret;
  }

  public Resource GetResource() {
    IntPtr cPtr = DaldalinAudioPluginPINVOKE.CSharp_ResourceLoader_GetResource(swigCPtr);
    // Null when native code returns a zero pointer; otherwise a non-owning wrapper, so disposing
    // it leaves the resource in place on the native side.
    Resource ret = (cPtr == IntPtr.Zero) ? null : new Resource(cPtr, false);
    return ret;
  }

}

}
