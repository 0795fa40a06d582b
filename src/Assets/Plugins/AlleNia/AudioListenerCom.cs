/*
 * Wraps a native listener object and deletes it on Dispose or finalization only when this wrapper
 * owns it; instances come only from the internal constructor.
 */
using UnityEngine;

namespace Daldalin.Audio
{
    public class AudioListenerCom : System.IDisposable
    {
        private System.Runtime.InteropServices.HandleRef swigCPtr;
        /// <summary>
        /// Cleared before the native delete, so a repeated Dispose or the finalizer deletes at most
        /// once.
        /// </summary>
        protected bool swigCMemOwn;

        internal AudioListenerCom(System.IntPtr cPtr, bool cMemoryOwn)
        {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
        }

        internal static System.Runtime.InteropServices.HandleRef getCPtr(AudioListenerCom obj)
        {
            return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
        }

        ~AudioListenerCom()
        {
            Dispose();
        }

        public virtual void Dispose()
        {
            lock (this)
            {
                if (swigCPtr.Handle != System.IntPtr.Zero && swigCMemOwn)
                {
                    swigCMemOwn = false;
                    DaldalinAudioPluginPINVOKE.CSharp_delete_AudioListenerCom(swigCPtr);
                }
                swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
                System.GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// Forwards to the native listener; calling it after Dispose passes a zero pointer.
        /// </summary>
        public void MakeActive()
        {
            DaldalinAudioPluginPINVOKE.CSharp_AudioListenerCom_MakeActive(swigCPtr);
        }
    }
}
