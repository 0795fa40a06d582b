/*
 * Wraps two native objects: BeatInfo, a tick and level pair, and BeatMap, a collection of beat
 * points with tick-to-beat conversions and downbeat queries. Each property read or write and each
 * method call goes straight through DaldalinAudioPluginPINVOKE, so nothing is cached on the
 * managed side. BeatInfo objects made with the public constructor own their native memory, while
 * those returned by BeatMap.GetBeatPoint do not.
 */
using UnityEngine;
using System.Runtime.InteropServices;

namespace Daldalin.Audio
{
    public class BeatInfo : System.IDisposable
    {
        private System.Runtime.InteropServices.HandleRef swigCPtr;
        protected bool swigCMemOwn;

        internal BeatInfo(System.IntPtr cPtr, bool cMemoryOwn)
        {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
        }

        /// <summary>
        /// Creates the native beat and owns it, so Dispose or the finalizer deletes it.
        /// </summary>
        public BeatInfo(int tick, int level)
            : this(DaldalinAudioPluginPINVOKE.CSharp_new_BeatInfo(tick, level), true)
        {
        }

        internal static System.Runtime.InteropServices.HandleRef getCPtr(BeatInfo obj)
        {
            return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
        }

        ~BeatInfo()
        {
            Dispose();
        }

        /// <summary>
        /// Deletes only an owned native beat, then zeroes the handle; later property access passes
        /// a zero pointer.
        /// </summary>
        public virtual void Dispose()
        {
            lock (this)
            {
                if (swigCPtr.Handle != System.IntPtr.Zero && swigCMemOwn)
                {
                    swigCMemOwn = false;
                    DaldalinAudioPluginPINVOKE.CSharp_delete_BeatInfo(swigCPtr);
                }
                swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
                System.GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// Each get or set is a native call on the wrapped beat, so a value read here is the native
        /// field at that moment.
        /// </summary>
        public int mTick
        {
            set
            {
                DaldalinAudioPluginPINVOKE.CSharp_BeatInfo_mTick_set(swigCPtr, value);
            } 
            get
            {
                int ret = DaldalinAudioPluginPINVOKE.CSharp_BeatInfo_mTick_get(swigCPtr);
                return ret;
            } 
        }

        public int mLevel
        {
            set
            {
                DaldalinAudioPluginPINVOKE.CSharp_BeatInfo_mLevel_set(swigCPtr, value);
            }
            get
            {
                int ret = DaldalinAudioPluginPINVOKE.CSharp_BeatInfo_mLevel_get(swigCPtr);
                return ret;
            }
        }
    }

    public class BeatMap : System.IDisposable
    {
        private System.Runtime.InteropServices.HandleRef swigCPtr;
        protected bool swigCMemOwn;

        internal BeatMap(System.IntPtr cPtr, bool cMemoryOwn)
        {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
        }

        public BeatMap()
            : this(DaldalinAudioPluginPINVOKE.CSharp_new_BeatMap(), true)
        {
        }

        internal static System.Runtime.InteropServices.HandleRef getCPtr(BeatMap obj)
        {
            return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
        }

        ~BeatMap()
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
                    DaldalinAudioPluginPINVOKE.CSharp_delete_BeatMap(swigCPtr);
                }
                swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
                System.GC.SuppressFinalize(this);
            }
        }

        public bool AddBeat(int tick, int level)
        {
            bool ret = DaldalinAudioPluginPINVOKE.CSharp_BeatMap_AddBeat(swigCPtr, tick, level);
            return ret;
        }

        /// <summary>
        /// The float and int overloads are separate entry points. An int argument such as
        /// TickToBeat(480) binds to the int overload by C# overload resolution, and a float such as
        /// 480f binds to this one.
        /// </summary>
        public float TickToBeat(float tick)
        {
            float ret = DaldalinAudioPluginPINVOKE.CSharp_BeatMap_TickToBeat__SWIG_0(swigCPtr, tick);
            return ret;
        }

        public float TickToBeat(int tick)
        {
            float ret = DaldalinAudioPluginPINVOKE.CSharp_BeatMap_TickToBeat__SWIG_1(swigCPtr, tick);
            return ret;
        }

        public float BeatToTick(float beat)
        {
            float ret = DaldalinAudioPluginPINVOKE.CSharp_BeatMap_BeatToTick(swigCPtr, beat);
            return ret;
        }

        /// <summary>
        /// Returns an int, not a bool, passed through from native code unchanged.
        /// </summary>
        public int IsDownbeat(int beat)
        {
            int ret = DaldalinAudioPluginPINVOKE.CSharp_BeatMap_IsDownbeat(swigCPtr, beat);
            return ret;
        }

        public int DownbeatAfter(int beat)
        {
            int ret = DaldalinAudioPluginPINVOKE.CSharp_BeatMap_DownbeatAfter(swigCPtr, beat);
            return ret;
        }

        public int DownbeatAtOrAfter(int beat)
        {
            int ret = DaldalinAudioPluginPINVOKE.CSharp_BeatMap_DownbeatAtOrAfter(swigCPtr, beat);
            return ret;
        }

        public uint GetNumBeatPoints()
        {
            uint ret = DaldalinAudioPluginPINVOKE.CSharp_BeatMap_GetNumBeatPoints(swigCPtr);
            return ret;
        }

        public BeatInfo GetBeatPoint(uint index)
        {
            // Wrapped with ownership false, so disposing the returned BeatInfo never deletes the
            // native beat point. Setting its mTick or mLevel writes to the native object behind
            // the returned pointer.
            BeatInfo ret = new BeatInfo(DaldalinAudioPluginPINVOKE.CSharp_BeatMap_GetBeatPoint(swigCPtr, index), false);
            return ret;
        }

        public void Clear()
        {
            DaldalinAudioPluginPINVOKE.CSharp_BeatMap_Clear(swigCPtr);
        }

        /// <summary>
        /// An ordinary method taking lastTick, unrelated to the ~BeatMap finalizer, which runs
        /// Dispose; it takes effect only when called explicitly.
        /// </summary>
        public void Finalize(int lastTick)
        {
            DaldalinAudioPluginPINVOKE.CSharp_BeatMap_Finalize(swigCPtr, lastTick);
        }
    }
}
