/*
 * Wraps a native audio emitter: each call passes the wrapped pointer to a matching
 * DaldalinAudioPluginPINVOKE entry point and returns its result unchanged. The public constructor
 * creates a new native emitter that this wrapper owns, while the internal one adopts an existing
 * pointer with the given ownership. Dispose, whether called directly or from the finalizer,
 * deletes the native object only when it is owned and then clears the pointer. Sound and music
 * playback, preparation, transport commands, parameters and 2D/3D mode are all forwarded this way.
 */
using UnityEngine;

namespace Daldalin.Audio
{
    public class AudioEmitterCom : System.IDisposable
    {
        /// <summary>
        /// HandleRef keeps this wrapper reachable for the length of each native call, so the
        /// finalizer cannot delete the native emitter in the middle of a call.
        /// </summary>
        private System.Runtime.InteropServices.HandleRef swigCPtr;
        /// <summary>
        /// True when this wrapper is responsible for deleting the native object; it is cleared
        /// before the deletion so the delete happens at most once.
        /// </summary>
        protected bool swigCMemOwn;

        internal AudioEmitterCom(System.IntPtr cPtr, bool cMemoryOwn)
        {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
        }

        /// <summary>
        /// Passes true for ownership, so the native emitter created here is deleted when this
        /// wrapper is disposed or finalized.
        /// </summary>
        public AudioEmitterCom()
            : this(DaldalinAudioPluginPINVOKE.CSharp_new_AudioEmitterCom(), true)
        {
        }

        /// <summary>
        /// Lets other wrappers pass an emitter to native code; a null emitter becomes a zero handle
        /// instead of causing a NullReferenceException.
        /// </summary>
        internal static System.Runtime.InteropServices.HandleRef getCPtr(AudioEmitterCom obj)
        {
            return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
        }

        ~AudioEmitterCom()
        {
            Dispose();
        }

        /// <summary>
        /// A second call only resets the handle, because ownership was cleared the first time.
        /// After Dispose, every method on this wrapper passes a zero pointer to native code.
        /// </summary>
        public virtual void Dispose()
        {
            lock (this)
            {
                if (swigCPtr.Handle != System.IntPtr.Zero && swigCMemOwn)
                {
                    swigCMemOwn = false;
                    DaldalinAudioPluginPINVOKE.CSharp_delete_AudioEmitterCom(swigCPtr);
                }
                swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
                System.GC.SuppressFinalize(this);
            }
        }

        public uint PlaySound(PlayArgs args)
        {
            uint ret = DaldalinAudioPluginPINVOKE.CSharp_AudioEmitterCom_PlaySound__SWIG_0(swigCPtr, PlayArgs.getCPtr(args));
            // The native call may leave a pending exception, which is rethrown here after the
            // result is read. Only the overloads taking PlayArgs or PlayMusicArgs check for one.
            if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending)
                throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public uint PlaySound(string soundID)
        {
            uint ret = DaldalinAudioPluginPINVOKE.CSharp_AudioEmitterCom_PlaySound__SWIG_1(swigCPtr, soundID);
            return ret;
        }

        public uint PrepareSound(string soundID)
        {
            uint ret = DaldalinAudioPluginPINVOKE.CSharp_AudioEmitterCom_PrepareSound(swigCPtr, soundID);
            return ret;
        }

        public void StopAllSounds()
        {
            DaldalinAudioPluginPINVOKE.CSharp_AudioEmitterCom_StopAllSounds(swigCPtr);
        }

        public void KillAllSounds()
        {
            DaldalinAudioPluginPINVOKE.CSharp_AudioEmitterCom_KillAllSounds(swigCPtr);
        }

        public void PauseAllSounds()
        {
            DaldalinAudioPluginPINVOKE.CSharp_AudioEmitterCom_PauseAllSounds(swigCPtr);
        }

        public void ContinueAllSounds()
        {
            DaldalinAudioPluginPINVOKE.CSharp_AudioEmitterCom_ContinueAllSounds(swigCPtr);
        }

        public void SetParameter(string parameter, float value)
        {
            DaldalinAudioPluginPINVOKE.CSharp_AudioEmitterCom_SetParameter(swigCPtr, parameter, value);
        }

        public bool IsPlaying()
        {
            bool ret = DaldalinAudioPluginPINVOKE.CSharp_AudioEmitterCom_IsPlaying(swigCPtr);
            return ret;
        }

        public virtual uint PlayMusic(PlayMusicArgs args)
        {
            uint ret = DaldalinAudioPluginPINVOKE.CSharp_AudioEmitterCom_PlayMusic__SWIG_0(swigCPtr, PlayMusicArgs.getCPtr(args));
            if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending)
                throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public virtual uint PlayMusic(string soundId, MusicSyncOptions sync, MusicTimelineMapping timelineMapping, MusicUnmutePoint unmutePoint)
        {
            // Enum values are passed as ints. Each shorter PlayMusic overload calls its own entry
            // point and sends none of the omitted arguments.
            uint ret = DaldalinAudioPluginPINVOKE.CSharp_AudioEmitterCom_PlayMusic__SWIG_1(swigCPtr, soundId, (int)sync, (int)timelineMapping, (int)unmutePoint);
            return ret;
        }

        public virtual uint PlayMusic(string soundId, MusicSyncOptions sync, MusicTimelineMapping timelineMapping)
        {
            uint ret = DaldalinAudioPluginPINVOKE.CSharp_AudioEmitterCom_PlayMusic__SWIG_2(swigCPtr, soundId, (int)sync, (int)timelineMapping);
            return ret;
        }

        public virtual uint PlayMusic(string soundId, MusicSyncOptions sync)
        {
            uint ret = DaldalinAudioPluginPINVOKE.CSharp_AudioEmitterCom_PlayMusic__SWIG_3(swigCPtr, soundId, (int)sync);
            return ret;
        }

        public virtual uint PlayMusic(string soundId)
        {
            uint ret = DaldalinAudioPluginPINVOKE.CSharp_AudioEmitterCom_PlayMusic__SWIG_4(swigCPtr, soundId);
            return ret;
        }

        /// <summary>
        /// Takes the sync option as a string rather than a MusicSyncOptions value and uses a
        /// separate entry point.
        /// </summary>
        public virtual uint PlayMusic(string soundId, string musicSyncOption)
        {
            uint ret = DaldalinAudioPluginPINVOKE.CSharp_AudioEmitterCom_PlayMusic__SWIG_5(swigCPtr, soundId, musicSyncOption);
            return ret;
        }

        public virtual uint PrepareMusic(string soundId, MusicSyncOptions sync)
        {
            uint ret = DaldalinAudioPluginPINVOKE.CSharp_AudioEmitterCom_PrepareMusic__SWIG_0(swigCPtr, soundId, (int)sync);
            return ret;
        }

        public virtual uint PrepareMusic(string soundId)
        {
            uint ret = DaldalinAudioPluginPINVOKE.CSharp_AudioEmitterCom_PrepareMusic__SWIG_1(swigCPtr, soundId);
            return ret;
        }

        public virtual uint PrepareMusic(string soundId, string musicSyncOption)
        {
            uint ret = DaldalinAudioPluginPINVOKE.CSharp_AudioEmitterCom_PrepareMusic__SWIG_2(swigCPtr, soundId, musicSyncOption);
            return ret;
        }

        public virtual uint GetMasterMusic()
        {
            uint ret = DaldalinAudioPluginPINVOKE.CSharp_AudioEmitterCom_GetMasterMusic(swigCPtr);
            return ret;
        }

        public virtual SongPos GetCurrentSongPos()
        {
            // Passes true for ownership, so the returned SongPos wrapper is given responsibility
            // for the native result.
            SongPos ret = new SongPos(DaldalinAudioPluginPINVOKE.CSharp_AudioEmitterCom_GetCurrentSongPos(swigCPtr), true);
            return ret;
        }

        public virtual string GetCurrentSectionName()
        {
            string ret = DaldalinAudioPluginPINVOKE.CSharp_AudioEmitterCom_GetCurrentSectionName(swigCPtr);
            return ret;
        }

        public bool Is2D()
        {
            bool ret = DaldalinAudioPluginPINVOKE.CSharp_AudioEmitterCom_Is2D(swigCPtr);
            return ret;
        }

        public bool Is3D()
        {
            bool ret = DaldalinAudioPluginPINVOKE.CSharp_AudioEmitterCom_Is3D(swigCPtr);
            return ret;
        }

        public void Set2D(bool is2D)
        {
            DaldalinAudioPluginPINVOKE.CSharp_AudioEmitterCom_Set2D(swigCPtr, is2D);
        }

        public void Set3D(bool is3D)
        {
            DaldalinAudioPluginPINVOKE.CSharp_AudioEmitterCom_Set3D(swigCPtr, is3D);
        }
    }
}
