/*
 * Bridges native plugin callbacks and objects to managed code. DaldalinScheduledCallbackWrapper
 * registers one shared static delegate with the native scheduler. It passes a GCHandle to the
 * target object as the callback's user data, so each native call is routed back to the right
 * SchedulerCallableInterface. AudioBusCallable holds a native pointer in a HandleRef and forwards
 * its sample-making calls through DaldalinAudioPluginPINVOKE. Its Dispose deletes the native
 * object only when the wrapper owns it.
 */
using System;
using UnityEngine;
using System.Runtime.InteropServices;

namespace Daldalin.Audio
{
    public class DaldalinScheduledCallbackWrapper : ScheduledCallbackWrapper
    {
        public DaldalinScheduledCallbackWrapper(Daldalin.Audio.SchedulerCallableInterface obj)
        {
            // The handle keeps obj reachable while the wrapper lives, and its IntPtr form is the
            // user data that the native side hands back to _Callback.
            mHandle = GCHandle.Alloc(obj, GCHandleType.Pinned);
            SetCallback(sCallback, (IntPtr)mHandle);
        }

        /// <summary>
        /// Held in a static field so the delegate, and the function pointer made from it, stays
        /// alive while native code may still call it.
        /// </summary>
        static SchedulerScheduledCallback sCallback = new SchedulerScheduledCallback(_Callback);

        /// <summary>
        /// Turns the IntPtr back into the GCHandle made in the constructor. Any exception is logged
        /// instead of escaping into native code, including the null reference thrown when the
        /// target is not a SchedulerCallableInterface.
        /// </summary>
        [MonoPInvokeCallback(typeof(SchedulerScheduledCallback))]
        static void _Callback(string s, bool executed, IntPtr eventData, IntPtr obj)
        {
            GCHandle handle = (GCHandle)obj;
            Daldalin.Audio.SchedulerCallableInterface iface = handle.Target as Daldalin.Audio.SchedulerCallableInterface;
            try
            {
                iface.ScheduledEventCallback(s, executed, eventData);
            }
            catch (Exception ex)
            {
                Debug.LogException(ex);
            }
        }

        ~DaldalinScheduledCallbackWrapper()
        {
            mHandle.Free();
        }

        private GCHandle mHandle;
    }

    public class AudioBusCallable : IDisposable
    {
        private HandleRef swigCPtr;
        protected bool swigCMemOwn;

        internal AudioBusCallable(IntPtr cPtr, bool cMemoryOwn)
        {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }

        internal static HandleRef getCPtr(AudioBusCallable obj)
        {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        ~AudioBusCallable()
        {
            Dispose();
        }

        public virtual void Dispose()
        {
            lock (this)
            {
                if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn)
                {
                    swigCMemOwn = false;
                    DaldalinAudioPluginPINVOKE.CSharp_delete_AudioBusCallable(swigCPtr);
                }
                swigCPtr = new HandleRef(null, IntPtr.Zero);
                GC.SuppressFinalize(this);
            }
        }

        public virtual bool _PrepareToMakeSamples(int numSamples, float sampleRateHz, int sliceIndex, int subslice, bool lastSubslice)
        {
            bool ret = DaldalinAudioPluginPINVOKE.CSharp_AudioBusCallable__PrepareToMakeSamples(swigCPtr, numSamples, sampleRateHz, sliceIndex, subslice, lastSubslice);
            return ret;
        }

        public virtual bool _MakeSamples(int numSamples, float sampleRateHz, int sliceIndex, int subslice, bool lastSubslice)
        {
            bool ret = DaldalinAudioPluginPINVOKE.CSharp_AudioBusCallable__MakeSamples(swigCPtr, numSamples, sampleRateHz, sliceIndex, subslice, lastSubslice);
            return ret;
        }
    }
}
