/*
 * Wraps a native tempo map that converts between ticks and milliseconds, reports tempo at a tick,
 * and handles loop points, with every method forwarding to DaldalinAudioPluginPINVOKE. Unlike the
 * generator wrappers, the public constructors create native objects owned by this wrapper, so
 * Dispose or the finalizer deletes them. Change points are altered through AddTempoInfoPoint,
 * WipeTempoInfoPoints, SupplyDefault and Clear, and every query reads the same native object those
 * calls change.
 */
namespace Daldalin.Audio {
public class MultiTempoTempoMap : TempoMap {
	private System.Runtime.InteropServices.HandleRef swigCPtr;
	
	internal MultiTempoTempoMap(System.IntPtr cPtr, bool cMemoryOwn) : base(DaldalinAudioPluginPINVOKE.CSharp_MultiTempoTempoMapUpcast(cPtr), cMemoryOwn) {
		swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
	}
	
	/// <summary>
	/// Creates an empty native map owned by this wrapper.
	/// </summary>
	public MultiTempoTempoMap() : this(DaldalinAudioPluginPINVOKE.CSharp_new_MultiTempoTempoMap__SWIG_0(), true) {
	}
	
	/// <summary>
	/// Native code makes the copy, and a null other is passed as a zero pointer. Any exception the
	/// native side records is rethrown once the wrapper is built.
	/// </summary>
	public MultiTempoTempoMap(MultiTempoTempoMap other) : this(DaldalinAudioPluginPINVOKE.CSharp_new_MultiTempoTempoMap__SWIG_1(MultiTempoTempoMap.getCPtr(other)), true) {
		if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
	}
	
	internal static System.Runtime.InteropServices.HandleRef getCPtr(MultiTempoTempoMap obj) {
		return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
	}
	
	~MultiTempoTempoMap() {
		Dispose();
	}
	
	public override void Dispose() {
		lock(this) {
			if(swigCPtr.Handle != System.IntPtr.Zero && swigCMemOwn) {
				swigCMemOwn = false;
				DaldalinAudioPluginPINVOKE.CSharp_delete_MultiTempoTempoMap(swigCPtr);
			}
			swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
			System.GC.SuppressFinalize(this);
			base.Dispose();
		}
	}
	
	public override void Clear() {
		DaldalinAudioPluginPINVOKE.CSharp_MultiTempoTempoMap_Clear(swigCPtr);
	}
	
	public override float TickToMs(float tick) {
		float ret = DaldalinAudioPluginPINVOKE.CSharp_MultiTempoTempoMap_TickToMs__SWIG_0(swigCPtr, tick);
		return ret;
	}
	
	/// <summary>
	/// nextIndex is a raw pointer passed on unchanged, so the caller must supply memory that stays
	/// valid for the whole call.
	/// </summary>
	public override float TickToMs(float tick, uint index, System.IntPtr nextIndex) {
		float ret = DaldalinAudioPluginPINVOKE.CSharp_MultiTempoTempoMap_TickToMs__SWIG_1(swigCPtr, tick, index, nextIndex);
		return ret;
	}
	
	public override float MsToTick(float timeMS) {
		float ret = DaldalinAudioPluginPINVOKE.CSharp_MultiTempoTempoMap_MsToTick__SWIG_0(swigCPtr, timeMS);
		return ret;
	}
	
	public override float MsToTick(float timeMS, uint index, System.IntPtr nextIndex) {
		float ret = DaldalinAudioPluginPINVOKE.CSharp_MultiTempoTempoMap_MsToTick__SWIG_1(swigCPtr, timeMS, index, nextIndex);
		return ret;
	}
	
	public override float GetMsPerBeat(int tick) {
		float ret = DaldalinAudioPluginPINVOKE.CSharp_MultiTempoTempoMap_GetMsPerBeat(swigCPtr, tick);
		return ret;
	}
	
	/// <summary>
	/// Gives integer microseconds per beat, where GetMsPerBeat and GetTempoBPM return floats for
	/// the same tick. By the standard relation, 500000 microseconds per beat is 500 ms, or 120 BPM.
	/// </summary>
	public override int GetMicrosecondsPerBeat(int tick) {
		int ret = DaldalinAudioPluginPINVOKE.CSharp_MultiTempoTempoMap_GetMicrosecondsPerBeat(swigCPtr, tick);
		return ret;
	}
	
	public override float GetTempoBPM(int tick) {
		float ret = DaldalinAudioPluginPINVOKE.CSharp_MultiTempoTempoMap_GetTempoBPM(swigCPtr, tick);
		return ret;
	}
	
	public override uint GetNumTempoChangePoints() {
		uint ret = DaldalinAudioPluginPINVOKE.CSharp_MultiTempoTempoMap_GetNumTempoChangePoints(swigCPtr);
		return ret;
	}
	
	/// <summary>
	/// Valid indices run from 0 to GetNumTempoChangePoints() - 1. Out-of-range handling is left to
	/// native code.
	/// </summary>
	public override int GetTempoChangePoint(uint index) {
		int ret = DaldalinAudioPluginPINVOKE.CSharp_MultiTempoTempoMap_GetTempoChangePoint(swigCPtr, index);
		return ret;
	}
	
	public override void FinalizeData() {
		DaldalinAudioPluginPINVOKE.CSharp_MultiTempoTempoMap_FinalizeData(swigCPtr);
	}
	
	/// <summary>
	/// The bool comes straight from native code, and this wrapper does not act on it.
	/// </summary>
	public bool AddTempoInfoPoint(int tick, int tempo) {
		bool ret = DaldalinAudioPluginPINVOKE.CSharp_MultiTempoTempoMap_AddTempoInfoPoint(swigCPtr, tick, tempo);
		return ret;
	}
	
	public void WipeTempoInfoPoints(int tick) {
		DaldalinAudioPluginPINVOKE.CSharp_MultiTempoTempoMap_WipeTempoInfoPoints(swigCPtr, tick);
	}
	
	public override void ClearLoopPoints() {
		DaldalinAudioPluginPINVOKE.CSharp_MultiTempoTempoMap_ClearLoopPoints(swigCPtr);
	}
	
	public override void SetLoopPoints(int startTick, int endTick) {
		DaldalinAudioPluginPINVOKE.CSharp_MultiTempoTempoMap_SetLoopPoints(swigCPtr, startTick, endTick);
	}
	
	/// <summary>
	/// tickOffset is passed by ref, so native code can write a value back to the caller alongside
	/// the returned tick.
	/// </summary>
	public override int GetLoopTick(int tick, ref int tickOffset) {
		int ret = DaldalinAudioPluginPINVOKE.CSharp_MultiTempoTempoMap_GetLoopTick__SWIG_0(swigCPtr, tick, ref tickOffset);
		return ret;
	}
	
	public override int GetLoopTick(int tick) {
		int ret = DaldalinAudioPluginPINVOKE.CSharp_MultiTempoTempoMap_GetLoopTick__SWIG_1(swigCPtr, tick);
		return ret;
	}
	
	public override float GetTimeInLoop(float ms) {
		float ret = DaldalinAudioPluginPINVOKE.CSharp_MultiTempoTempoMap_GetTimeInLoop(swigCPtr, ms);
		return ret;
	}
	
	public void SupplyDefault() {
		DaldalinAudioPluginPINVOKE.CSharp_MultiTempoTempoMap_SupplyDefault(swigCPtr);
	}
}

}
