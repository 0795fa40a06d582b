/*
 * Wraps a native manager that hands out MultiInstrumentGenerator objects and starts playback,
 * forwarding each call through DaldalinAudioPluginPINVOKE. Wrappers it returns are built as
 * non-owning, so disposing them never deletes the native objects behind them.
 */
namespace Daldalin.Audio {
public class MultiInstrumentGeneratorManager : AudioGeneratorManager {
	private System.Runtime.InteropServices.HandleRef swigCPtr;
	
	internal MultiInstrumentGeneratorManager(System.IntPtr cPtr, bool cMemoryOwn) : base(DaldalinAudioPluginPINVOKE.CSharp_MultiInstrumentGeneratorManagerUpcast(cPtr), cMemoryOwn) {
		swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
	}
	
	internal static System.Runtime.InteropServices.HandleRef getCPtr(MultiInstrumentGeneratorManager obj) {
		return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
	}
	
	public override void Dispose() {
		lock(this) {
			if(swigCPtr.Handle != System.IntPtr.Zero && swigCMemOwn) {
				swigCMemOwn = false;
				// An owning wrapper throws here instead of deleting. The flag is already cleared,
				// so a second Dispose skips the throw and goes on to release the handle and the
				// base.
				throw new System.MethodAccessException("C++ destructor does not have public access");
			}
			swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
			System.GC.SuppressFinalize(this);
			base.Dispose();
		}
	}
		
	public MultiInstrumentGenerator AllocateGenerator() {
		System.IntPtr cPtr = DaldalinAudioPluginPINVOKE.CSharp_MultiInstrumentGeneratorManager_AllocateGenerator(swigCPtr);
		// A zero native pointer yields null, so callers must check the result.
		MultiInstrumentGenerator ret = (cPtr == System.IntPtr.Zero) ? null : new MultiInstrumentGenerator(cPtr, false);
		return ret;
	}
	
	public virtual void Init() {
		DaldalinAudioPluginPINVOKE.CSharp_MultiInstrumentGeneratorManager_Init(swigCPtr);
	}
	
	public override AudioGenerator Play(PlayArgs args) {
		System.IntPtr cPtr = DaldalinAudioPluginPINVOKE.CSharp_MultiInstrumentGeneratorManager_Play(swigCPtr, PlayArgs.getCPtr(args));
		AudioGenerator ret = (cPtr == System.IntPtr.Zero) ? null : new AudioGenerator(cPtr, false);
		// Rethrows any exception the native call recorded, after the result wrapper has already
		// been built.
		if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
		return ret;
	}
}

}
