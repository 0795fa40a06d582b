/*
 * Wraps a native generator object, such as those returned by AudioGeneratorManager.Play and
 * Prepare. It forwards transport control, seeking, parameters, volume, gain and mute to
 * DaldalinAudioPluginPINVOKE. It has no public constructor, and AudioGeneratorManager builds
 * instances with ownership false, so Dispose on those only clears the pointer and never deletes
 * the native generator. Results pass through unchanged, except that the transport state is cast.
 */
using UnityEngine;

namespace Daldalin.Audio
{
    public class AudioGenerator : System.IDisposable
    {
        /// <summary>
        /// Sent to native code as its int value, 0 or 1, by the three-argument SetVolume and
        /// SetGain overloads.
        /// </summary>
        public enum PostFadeOption
        {
            kPostFadeOption_None = 0,
            kPostFadeOption_Stop = 1
        }

        private System.Runtime.InteropServices.HandleRef swigCPtr;
        /// <summary>
        /// Decides whether Dispose deletes the native generator; it is cleared before the delete so
        /// the finalizer and a later Dispose do not repeat it.
        /// </summary>
        protected bool swigCMemOwn;

        /// <summary>
        /// Adopts an existing native pointer; cMemoryOwn tells Dispose whether that pointer is this
        /// wrapper's to delete.
        /// </summary>
        internal AudioGenerator(System.IntPtr cPtr, bool cMemoryOwn)
        {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
        }

        internal static System.Runtime.InteropServices.HandleRef getCPtr(AudioGenerator obj)
        {
            return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
        }

        ~AudioGenerator()
        {
            Dispose();
        }

        /// <summary>
        /// Deletes only when owned, then zeroes the handle and suppresses the finalizer, so any
        /// later call on this wrapper passes a zero pointer.
        /// </summary>
        public virtual void Dispose()
        {
            lock (this)
            {
                if (swigCPtr.Handle != System.IntPtr.Zero && swigCMemOwn)
                {
                    swigCMemOwn = false;
                    DaldalinAudioPluginPINVOKE.CSharp_delete_AudioGenerator(swigCPtr);
                }
                swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
                System.GC.SuppressFinalize(this);
            }
        }

        public virtual void Pause()
        {
            DaldalinAudioPluginPINVOKE.CSharp_AudioGenerator_Pause(swigCPtr);
        }

        public virtual void Continue()
        {
            DaldalinAudioPluginPINVOKE.CSharp_AudioGenerator_Continue(swigCPtr);
        }

        public virtual void Stop()
        {
            DaldalinAudioPluginPINVOKE.CSharp_AudioGenerator_Stop(swigCPtr);
        }

        public virtual void Kill()
        {
            DaldalinAudioPluginPINVOKE.CSharp_AudioGenerator_Kill(swigCPtr);
        }

        /// <summary>
        /// Both times come back from native code as float milliseconds. Elapsed and timeline are
        /// separate queries, and each one is a fresh native call.
        /// </summary>
        public virtual float GetElapsedMs()
        {
            float ret = DaldalinAudioPluginPINVOKE.CSharp_AudioGenerator_GetElapsedMs(swigCPtr);
            return ret;
        }

        public virtual float GetTimelineMs()
        {
            float ret = DaldalinAudioPluginPINVOKE.CSharp_AudioGenerator_GetTimelineMs(swigCPtr);
            return ret;
        }

        public virtual void SeekToMs(float positionMs)
        {
            DaldalinAudioPluginPINVOKE.CSharp_AudioGenerator_SeekToMs(swigCPtr, positionMs);
        }

        public virtual void SetParameter(string parameter, float value)
        {
            DaldalinAudioPluginPINVOKE.CSharp_AudioGenerator_SetParameter(swigCPtr, parameter, value);
        }

        /// <summary>
        /// The three SetVolume overloads use separate entry points; with fewer arguments, seconds
        /// and option are not sent from here at all.
        /// </summary>
        public void SetVolume(float vol, float seconds, AudioGenerator.PostFadeOption option)
        {
            DaldalinAudioPluginPINVOKE.CSharp_AudioGenerator_SetVolume__SWIG_0(swigCPtr, vol, seconds, (int)option);
        }

        public void SetVolume(float vol, float seconds)
        {
            DaldalinAudioPluginPINVOKE.CSharp_AudioGenerator_SetVolume__SWIG_1(swigCPtr, vol, seconds);
        }

        public void SetVolume(float vol)
        {
            DaldalinAudioPluginPINVOKE.CSharp_AudioGenerator_SetVolume__SWIG_2(swigCPtr, vol);
        }

        public float GetVolume()
        {
            float ret = DaldalinAudioPluginPINVOKE.CSharp_AudioGenerator_GetVolume(swigCPtr);
            return ret;
        }

        public virtual void SetGain(float gain, float seconds, AudioGenerator.PostFadeOption option)
        {
            DaldalinAudioPluginPINVOKE.CSharp_AudioGenerator_SetGain__SWIG_0(swigCPtr, gain, seconds, (int)option);
        }

        public virtual void SetGain(float gain, float seconds)
        {
            DaldalinAudioPluginPINVOKE.CSharp_AudioGenerator_SetGain__SWIG_1(swigCPtr, gain, seconds);
        }

        public virtual void SetGain(float gain)
        {
            DaldalinAudioPluginPINVOKE.CSharp_AudioGenerator_SetGain__SWIG_2(swigCPtr, gain);
        }

        public virtual float GetGain()
        {
            float ret = DaldalinAudioPluginPINVOKE.CSharp_AudioGenerator_GetGain(swigCPtr);
            return ret;
        }

        public virtual void SetMute(bool mute)
        {
            DaldalinAudioPluginPINVOKE.CSharp_AudioGenerator_SetMute(swigCPtr, mute);
        }

        public virtual bool GetMute()
        {
            bool ret = DaldalinAudioPluginPINVOKE.CSharp_AudioGenerator_GetMute(swigCPtr);
            return ret;
        }

        public Transport.State GetTransportState()
        {
            // The native state arrives as an int and is cast to Transport.State with no range
            // check, so an unknown value gives an enum value with no named member.
            Transport.State ret = (Transport.State)DaldalinAudioPluginPINVOKE.CSharp_AudioGenerator_GetTransportState(swigCPtr);
            return ret;
        }

        public virtual bool IsMusic()
        {
            bool ret = DaldalinAudioPluginPINVOKE.CSharp_AudioGenerator_IsMusic(swigCPtr);
            return ret;
        }

        public virtual bool IsInstrument()
        {
            bool ret = DaldalinAudioPluginPINVOKE.CSharp_AudioGenerator_IsInstrument(swigCPtr);
            return ret;
        }

        public uint GetHandle()
        {
            uint ret = DaldalinAudioPluginPINVOKE.CSharp_AudioGenerator_GetHandle(swigCPtr);
            return ret;
        }
    }
}
