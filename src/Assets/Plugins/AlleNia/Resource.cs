/*
 * Wraps a native resource object. Static calls find, create or load resources by id or
 * ResourcePath, and instance calls forward to the native object. Every static lookup returns null
 * when native code gives a zero pointer; otherwise it returns a wrapper that does not own the
 * native object, so disposing that wrapper never deletes anything. Calls that take a ResourcePath
 * check afterwards for an error recorded by native code and rethrow it in C#.
 */
namespace Daldalin.Audio {

using System;
using System.Runtime.InteropServices;

public class Resource : IDisposable {
  /// <summary>
  /// True when this wrapper must delete the native object; it is protected so derived wrappers can
  /// clear it before chaining to this Dispose.
  /// </summary>
  protected bool swigCMemOwn;
  private HandleRef swigCPtr;

  internal Resource(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Resource obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Resource() {
    Dispose();
  }

  /// <summary>
  /// Deletes only when the handle is non-zero and owned. lock(this) keeps the finalizer and a
  /// direct call from both deleting, and zeroing the handle makes later calls skip the delete.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        DaldalinAudioPluginPINVOKE.CSharp_delete_Resource(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public static void Init() {
    DaldalinAudioPluginPINVOKE.CSharp_Resource_Init();
  }

  public static void FileChangedOnDisk(IntPtr filepath) {
    DaldalinAudioPluginPINVOKE.CSharp_Resource_FileChangedOnDisk(filepath);
  }

  public static Resource New(string id, bool allow_compatible) {
    IntPtr cPtr = DaldalinAudioPluginPINVOKE.CSharp_Resource_New__SWIG_0(id, allow_compatible);
    // Built with cMemoryOwn false, so this wrapper's Dispose or finalizer leaves the native object
    // alive.
    Resource ret = (cPtr == IntPtr.Zero) ? null : new Resource(cPtr, false);
    return ret;
  }

  public static Resource New(string id) {
    IntPtr cPtr = DaldalinAudioPluginPINVOKE.CSharp_Resource_New__SWIG_1(id);
    Resource ret = (cPtr == IntPtr.Zero) ? null : new Resource(cPtr, false);
    return ret;
  }

  public static Resource Get(ResourcePath file) {
    // A null file is sent as a zero handle by ResourcePath.getCPtr.
    IntPtr cPtr = DaldalinAudioPluginPINVOKE.CSharp_Resource_Get(ResourcePath.getCPtr(file));
    Resource ret = (cPtr == IntPtr.Zero) ? null : new Resource(cPtr, false);
    // The wrapper is built before this check. If native code recorded an error, that wrapper is
    // discarded and the stored exception is thrown instead of a value being returned.
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Resource GetOrLoad(ResourcePath file, string id) {
    IntPtr cPtr = DaldalinAudioPluginPINVOKE.CSharp_Resource_GetOrLoad(ResourcePath.getCPtr(file), id);
    Resource ret = (cPtr == IntPtr.Zero) ? null : new Resource(cPtr, false);
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SetPrecaching/Precaching and SetPrecached/Precached are static flag pairs held by native code;
  /// they take no instance pointer, so they are not per resource.
  /// </summary>
  public static void SetPrecaching(bool b) {
    DaldalinAudioPluginPINVOKE.CSharp_Resource_SetPrecaching(b);
  }

  public static bool Precaching() {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_Resource_Precaching();
    return ret;
  }

  public static void SetPrecached(bool b) {
    DaldalinAudioPluginPINVOKE.CSharp_Resource_SetPrecached(b);
  }

  public static bool Precached() {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_Resource_Precached();
    return ret;
  }

  public static Resource LoadUnique(ResourcePath file, string id) {
    IntPtr cPtr = DaldalinAudioPluginPINVOKE.CSharp_Resource_LoadUnique(ResourcePath.getCPtr(file), id);
    Resource ret = (cPtr == IntPtr.Zero) ? null : new Resource(cPtr, false);
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetFile(ResourcePath arg0, bool update_global) {
    DaldalinAudioPluginPINVOKE.CSharp_Resource_SetFile__SWIG_0(swigCPtr, ResourcePath.getCPtr(arg0), update_global);
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetFile(ResourcePath arg0) {
    DaldalinAudioPluginPINVOKE.CSharp_Resource_SetFile__SWIG_1(swigCPtr, ResourcePath.getCPtr(arg0));
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
  }

  public ResourcePath GetFile() {
    // Returned with ownership true, so the caller's ResourcePath deletes this native path when it
    // is disposed or finalized.
    ResourcePath ret = new ResourcePath(DaldalinAudioPluginPINVOKE.CSharp_Resource_GetFile(swigCPtr), true);
    return ret;
  }

  public void Load(string file) {
    DaldalinAudioPluginPINVOKE.CSharp_Resource_Load__SWIG_0(swigCPtr, file);
  }

  public virtual void LoadFile() {
    DaldalinAudioPluginPINVOKE.CSharp_Resource_LoadFile(swigCPtr);
  }

  /// <summary>
  /// Unlike Load(string), this overload takes a raw native pointer and returns the native bool
  /// result.
  /// </summary>
  public virtual bool Load(IntPtr arg0, bool cached) {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_Resource_Load__SWIG_1(swigCPtr, arg0, cached);
    return ret;
  }

  public void Save(string file) {
    DaldalinAudioPluginPINVOKE.CSharp_Resource_Save__SWIG_0(swigCPtr, file);
  }

  public virtual void Save(IntPtr arg0, bool cached) {
    DaldalinAudioPluginPINVOKE.CSharp_Resource_Save__SWIG_1(swigCPtr, arg0, cached);
  }

  public virtual bool Fail() {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_Resource_Fail(swigCPtr);
    return ret;
  }

  public virtual bool SupportsCompanionFile() {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_Resource_SupportsCompanionFile(swigCPtr);
    return ret;
  }

  public void SetDirty(bool dirty) {
    DaldalinAudioPluginPINVOKE.CSharp_Resource_SetDirty(swigCPtr, dirty);
  }

  public bool IsDirty() {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_Resource_IsDirty(swigCPtr);
    return ret;
  }

  public bool IsInline() {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_Resource_IsInline(swigCPtr);
    return ret;
  }

  public void SetInline(bool isInline) {
    DaldalinAudioPluginPINVOKE.CSharp_Resource_SetInline(swigCPtr, isInline);
  }

  /// <summary>
  /// AddRef, ReleaseRef and RefCount act on a count kept by native code; the non-owning wrappers
  /// made by the static calls do not call them on their own.
  /// </summary>
  public void AddRef() {
    DaldalinAudioPluginPINVOKE.CSharp_Resource_AddRef(swigCPtr);
  }

  public void ReleaseRef() {
    DaldalinAudioPluginPINVOKE.CSharp_Resource_ReleaseRef(swigCPtr);
  }

  public int RefCount() {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_Resource_RefCount(swigCPtr);
    return ret;
  }

  public uint GetMemorySize() {
    uint ret = DaldalinAudioPluginPINVOKE.CSharp_Resource_GetMemorySize(swigCPtr);
    return ret;
  }

  public SWIGTYPE_p_uint64 GetCacheTime() {
    // The returned wrapper only holds the native pointer; SWIGTYPE_p_uint64 does not store the
    // true passed here and has no Dispose.
    SWIGTYPE_p_uint64 ret = new SWIGTYPE_p_uint64(DaldalinAudioPluginPINVOKE.CSharp_Resource_GetCacheTime(swigCPtr), true);
    return ret;
  }

}

}
