/*
 * Wraps a native manager that hands out AudioGenerator objects. Play and Prepare wrap the returned
 * pointer with ownership false, or return null when the native side returns a zero pointer.
 * Callers must therefore check for null and must not expect Dispose on the result to free it.
 * FreeGenerator passes a generator back to the native manager. The manager itself has no public
 * constructor and no finalizer.
 */
using UnityEngine;

namespace Daldalin.Audio
{
    public class AudioGeneratorManager : System.IDisposable
    {
        private System.Runtime.InteropServices.HandleRef swigCPtr;
        protected bool swigCMemOwn;

        internal AudioGeneratorManager(System.IntPtr cPtr, bool cMemoryOwn)
        {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
        }

        internal static System.Runtime.InteropServices.HandleRef getCPtr(AudioGeneratorManager obj)
        {
            return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
        }

        /// <summary>
        /// The native destructor is not callable from here, so disposing an owning wrapper throws
        /// MethodAccessException after clearing ownership. A second Dispose, or any Dispose of a
        /// non-owning wrapper, just zeroes the pointer.
        /// </summary>
        public virtual void Dispose()
        {
            lock (this)
            {
                if (swigCPtr.Handle != System.IntPtr.Zero && swigCMemOwn)
                {
                    swigCMemOwn = false;
                    throw new System.MethodAccessException("C++ destructor does not have public access");
                }
                swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
                System.GC.SuppressFinalize(this);
            }
        }

        public virtual AudioGenerator Play(PlayArgs args)
        {
            // The pending exception is checked after the wrapper is built, so a recorded native
            // error is thrown and the wrapper is discarded.
            global::System.IntPtr cPtr = DaldalinAudioPluginPINVOKE.CSharp_AudioGeneratorManager_Play__SWIG_0(swigCPtr, PlayArgs.getCPtr(args));
            AudioGenerator ret = (cPtr == System.IntPtr.Zero) ? null : new AudioGenerator(cPtr, false);
            if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending)
                throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public virtual AudioGenerator Play(string name, AudioEmitterCom emitter, bool paused)
        {
            // A null emitter is sent as a zero handle through AudioEmitterCom.getCPtr.
            global::System.IntPtr cPtr = DaldalinAudioPluginPINVOKE.CSharp_AudioGeneratorManager_Play__SWIG_1(swigCPtr, name, AudioEmitterCom.getCPtr(emitter), paused);
            AudioGenerator ret = (cPtr == System.IntPtr.Zero) ? null : new AudioGenerator(cPtr, false);
            return ret;
        }

        public virtual AudioGenerator Play(string name, AudioEmitterCom emitter)
        {
            global::System.IntPtr cPtr = DaldalinAudioPluginPINVOKE.CSharp_AudioGeneratorManager_Play__SWIG_2(swigCPtr, name, AudioEmitterCom.getCPtr(emitter));
            AudioGenerator ret = (cPtr == System.IntPtr.Zero) ? null : new AudioGenerator(cPtr, false);
            return ret;
        }

        public virtual AudioGenerator Play(string name)
        {
            global::System.IntPtr cPtr = DaldalinAudioPluginPINVOKE.CSharp_AudioGeneratorManager_Play__SWIG_3(swigCPtr, name);
            AudioGenerator ret = (cPtr == System.IntPtr.Zero) ? null : new AudioGenerator(cPtr, false);
            return ret;
        }

        public virtual AudioGenerator Prepare(string name, AudioEmitterCom emitter)
        {
            global::System.IntPtr cPtr = DaldalinAudioPluginPINVOKE.CSharp_AudioGeneratorManager_Prepare__SWIG_0(swigCPtr, name, AudioEmitterCom.getCPtr(emitter));
            AudioGenerator ret = (cPtr == System.IntPtr.Zero) ? null : new AudioGenerator(cPtr, false);
            return ret;
        }

        public virtual AudioGenerator Prepare(string name)
        {
            global::System.IntPtr cPtr = DaldalinAudioPluginPINVOKE.CSharp_AudioGeneratorManager_Prepare__SWIG_1(swigCPtr, name);
            AudioGenerator ret = (cPtr == System.IntPtr.Zero) ? null : new AudioGenerator(cPtr, false);
            return ret;
        }

        /// <summary>
        /// A null generator is sent as a zero handle. The C# wrapper still holds its pointer
        /// afterwards.
        /// </summary>
        public void FreeGenerator(AudioGenerator generator)
        {
            DaldalinAudioPluginPINVOKE.CSharp_AudioGeneratorManager_FreeGenerator(swigCPtr, AudioGenerator.getCPtr(generator));
        }

        public uint GetNumFreeGenerators()
        {
            uint ret = DaldalinAudioPluginPINVOKE.CSharp_AudioGeneratorManager_GetNumFreeGenerators(swigCPtr);
            return ret;
        }
    }
}
