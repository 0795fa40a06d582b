/*
 * Wraps a native SoundManager pointer. It deletes the native object only if this wrapper owns it.
 */
namespace Daldalin.Audio
{
    public class SoundManager : System.IDisposable
    {
        private System.Runtime.InteropServices.HandleRef swigCPtr;
        protected bool swigCMemOwn;

        internal SoundManager(System.IntPtr cPtr, bool cMemoryOwn)
        {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
        }

        internal static System.Runtime.InteropServices.HandleRef getCPtr(SoundManager obj)
        {
            return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
        }

        ~SoundManager()
        {
            Dispose();
        }

        public virtual void Dispose()
        {
            lock (this)
            {
                // Deletes the native object only when the pointer is set and owned. It then clears
                // both, so a second Dispose or the finalizer does nothing.
                if (swigCPtr.Handle != System.IntPtr.Zero && swigCMemOwn)
                {
                    swigCMemOwn = false;
                    DaldalinAudioPluginPINVOKE.CSharp_delete_SoundManager(swigCPtr);
                }
                swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
                System.GC.SuppressFinalize(this);
            }
        }

        public static AudioEmitterCom GetTheDefault2DEmitter()
        {
            System.IntPtr cPtr = DaldalinAudioPluginPINVOKE.CSharp_SoundManager_GetTheDefault2DEmitter();
            // The default emitter is wrapped without ownership, so disposing the wrapper never
            // deletes the native emitter.
            AudioEmitterCom ret = (cPtr == System.IntPtr.Zero) ? null : new AudioEmitterCom(cPtr, false);
            return ret;
        }
    }
}
