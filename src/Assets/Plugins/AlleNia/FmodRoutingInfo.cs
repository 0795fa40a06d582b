/*
 * Wraps a native record holding two strings, an FMOD mixer group name and an event name, each read
 * and written through a native call on every access. No public constructor exists, so instances
 * come only from internal code holding a native pointer. Dispose deletes the record only if this
 * wrapper owns it.
 */
namespace Daldalin.Audio {

using System;
using System.Runtime.InteropServices;

public class FmodRoutingInfo : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal FmodRoutingInfo(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(FmodRoutingInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FmodRoutingInfo() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        DaldalinAudioPluginPINVOKE.CSharp_delete_FmodRoutingInfo(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// No copy is kept here; each get is a fresh read from the native record.
  /// </summary>
  public string fmodMixerGroupName {
    set {
      DaldalinAudioPluginPINVOKE.CSharp_FmodRoutingInfo_fmodMixerGroupName_set(swigCPtr, value);
    } 
    get {
      string ret = DaldalinAudioPluginPINVOKE.CSharp_FmodRoutingInfo_fmodMixerGroupName_get(swigCPtr);
      return ret;
    } 
  }

  public string fmodEventName {
    set {
      DaldalinAudioPluginPINVOKE.CSharp_FmodRoutingInfo_fmodEventName_set(swigCPtr, value);
    } 
    get {
      string ret = DaldalinAudioPluginPINVOKE.CSharp_FmodRoutingInfo_fmodEventName_get(swigCPtr);
      return ret;
    } 
  }

}

}
