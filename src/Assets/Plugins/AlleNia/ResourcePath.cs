/*
 * Wraps a native file path with an optional sub-object name. Both public constructors allocate the
 * path natively and own it, so Dispose or the finalizer deletes it once. Other wrappers pass it to
 * native code through getCPtr, which maps null to a zero handle.
 */
namespace Daldalin.Audio {

using System;
using System.Runtime.InteropServices;

public class ResourcePath : IDisposable {
  protected bool swigCMemOwn;
  private HandleRef swigCPtr;

  internal ResourcePath(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public ResourcePath() : this(DaldalinAudioPluginPINVOKE.CSharp_new_ResourcePath__SWIG_0(), true) {
  }

  public ResourcePath(string path) : this(DaldalinAudioPluginPINVOKE.CSharp_new_ResourcePath__SWIG_1(path), true) {
  }

  internal static HandleRef getCPtr(ResourcePath obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ResourcePath() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        DaldalinAudioPluginPINVOKE.CSharp_delete_ResourcePath(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Sets the file path and the sub-object name in a single native call.
  /// </summary>
  public void SetFilepathAndSubObject(string filepath, string subObjectName) {
    DaldalinAudioPluginPINVOKE.CSharp_ResourcePath_SetFilepathAndSubObject(swigCPtr, filepath, subObjectName);
  }

  /// <summary>
  /// Takes a raw native pointer rather than a string, and returns the string result as converted by
  /// the interop layer.
  /// </summary>
  public string GetFilepathAndSubObject(IntPtr filepath) {
    string ret = DaldalinAudioPluginPINVOKE.CSharp_ResourcePath_GetFilepathAndSubObject(swigCPtr, filepath);
    return ret;
  }

  public string GetSubObject() {
    string ret = DaldalinAudioPluginPINVOKE.CSharp_ResourcePath_GetSubObject(swigCPtr);
    return ret;
  }

  public string GetFullPath() {
    string ret = DaldalinAudioPluginPINVOKE.CSharp_ResourcePath_GetFullPath(swigCPtr);
    return ret;
  }

}

}
