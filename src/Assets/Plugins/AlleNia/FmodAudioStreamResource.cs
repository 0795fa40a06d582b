/*
 * Wraps a native audio-stream resource that can be created empty, loaded from a file path or a
 * native pointer, or obtained through the static GetOrLoad. Errors are reported through GetErrCode
 * and Fail. It also starts, polls, waits for and stops an asynchronous sample processor that takes
 * a native callback pointer. Static Init and GetExt act on the native type as a whole rather than
 * on one instance.
 */
namespace Daldalin.Audio {

using System;
using System.Runtime.InteropServices;

public class FmodAudioStreamResource : Resource {
  private HandleRef swigCPtr;

  internal FmodAudioStreamResource(IntPtr cPtr, bool cMemoryOwn) : base(DaldalinAudioPluginPINVOKE.CSharp_FmodAudioStreamResourceUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public FmodAudioStreamResource() : this(DaldalinAudioPluginPINVOKE.CSharp_new_FmodAudioStreamResource(), true) {
  }

  internal static HandleRef getCPtr(FmodAudioStreamResource obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FmodAudioStreamResource() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        DaldalinAudioPluginPINVOKE.CSharp_delete_FmodAudioStreamResource(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Mirrors native integer codes in order: 0 is kNoErr, 1 is kFileNotFound, 2 is
  /// kUnrecognizedFileFormat.
  /// </summary>
  public enum ErrCode {
    kNoErr,
    kFileNotFound,
    kUnrecognizedFileFormat
  }

  public static string GetExt() {
    string ret = DaldalinAudioPluginPINVOKE.CSharp_FmodAudioStreamResource_GetExt();
    return ret;
  }

  /// <summary>
  /// These string overloads and the IntPtr overloads below reach different native entry points.
  /// Only the IntPtr Load reports success as a bool.
  /// </summary>
  public void Load(string file) {
    DaldalinAudioPluginPINVOKE.CSharp_FmodAudioStreamResource_Load__SWIG_0(swigCPtr, file);
  }

  public void Save(string file) {
    DaldalinAudioPluginPINVOKE.CSharp_FmodAudioStreamResource_Save__SWIG_0(swigCPtr, file);
  }

  public override bool Load(IntPtr arg0, bool cached) {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_FmodAudioStreamResource_Load__SWIG_1(swigCPtr, arg0, cached);
    return ret;
  }

  public override void Save(IntPtr arg0, bool cached) {
    DaldalinAudioPluginPINVOKE.CSharp_FmodAudioStreamResource_Save__SWIG_1(swigCPtr, arg0, cached);
  }

  public static void Init() {
    DaldalinAudioPluginPINVOKE.CSharp_FmodAudioStreamResource_Init();
  }

  public static FmodAudioStreamResource GetOrLoad(ResourcePath filePath) {
    IntPtr cPtr = DaldalinAudioPluginPINVOKE.CSharp_FmodAudioStreamResource_GetOrLoad(ResourcePath.getCPtr(filePath));
    // A zero pointer yields null; any other result is a non-owning wrapper, so disposing it leaves
    // the native resource alive. A pending native exception is rethrown after wrapping.
    FmodAudioStreamResource ret = (cPtr == IntPtr.Zero) ? null : new FmodAudioStreamResource(cPtr, false);
    if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void AddAlias(string alias) {
    DaldalinAudioPluginPINVOKE.CSharp_FmodAudioStreamResource_AddAlias(swigCPtr, alias);
  }

  public string GetPath() {
    string ret = DaldalinAudioPluginPINVOKE.CSharp_FmodAudioStreamResource_GetPath(swigCPtr);
    return ret;
  }

  public string GetSoundId() {
    string ret = DaldalinAudioPluginPINVOKE.CSharp_FmodAudioStreamResource_GetSoundId(swigCPtr);
    return ret;
  }

  public ErrCode GetErrCode() {
    // The cast does not check range, so a native code of 3 would come back as an unnamed ErrCode
    // value rather than fail.
    ErrCode ret = (ErrCode)DaldalinAudioPluginPINVOKE.CSharp_FmodAudioStreamResource_GetErrCode(swigCPtr);
    return ret;
  }

  public override bool Fail() {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_FmodAudioStreamResource_Fail(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The callback is passed as a raw native pointer; the wrapper neither checks nor holds it.
  /// </summary>
  public void StartAsyncSampleProcessor(IntPtr cb) {
    DaldalinAudioPluginPINVOKE.CSharp_FmodAudioStreamResource_StartAsyncSampleProcessor(swigCPtr, cb);
  }

  public bool AsyncProcessInProgress() {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_FmodAudioStreamResource_AsyncProcessInProgress(swigCPtr);
    return ret;
  }

  public void WaitForAsyncProcessToComplete() {
    DaldalinAudioPluginPINVOKE.CSharp_FmodAudioStreamResource_WaitForAsyncProcessToComplete(swigCPtr);
  }

  /// <summary>
  /// The block flag is forwarded unchanged to the native stop call.
  /// </summary>
  public void StopAsyncProcess(bool block) {
    DaldalinAudioPluginPINVOKE.CSharp_FmodAudioStreamResource_StopAsyncProcess(swigCPtr, block);
  }

  public bool LastAsyncProcessDied() {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_FmodAudioStreamResource_LastAsyncProcessDied(swigCPtr);
    return ret;
  }

  public float GetLengthMs() {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_FmodAudioStreamResource_GetLengthMs(swigCPtr);
    return ret;
  }

  public override void LoadFile() {
    DaldalinAudioPluginPINVOKE.CSharp_FmodAudioStreamResource_LoadFile(swigCPtr);
  }

}

}
