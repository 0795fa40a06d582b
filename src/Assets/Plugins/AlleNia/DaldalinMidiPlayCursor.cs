/*
 * Routes native MIDI cursor callbacks to a managed interface object. The constructor wraps that
 * object in a GCHandle and hands native code both callbacks with the handle as an IntPtr. Each
 * callback turns the pointer back into the handle to find the target.
 */
using System;
using UnityEngine;
using System.Runtime.InteropServices;

namespace Daldalin.Audio
{
    public class DaldalinMidiPlayCursor : MidiPlayCursor
    {
        public DaldalinMidiPlayCursor(Daldalin.Audio.MidiPlayCursorInterface obj)
        {
            // A normal handle keeps obj alive while native code holds the pointer; it is freed
            // only in the finalizer.
            mHandle = GCHandle.Alloc(obj);
            SetCallbacks(sMessageCallback, sTextCallback, (IntPtr)mHandle);
        }

        static MidiMessageCallback sMessageCallback = new MidiMessageCallback(_MessageCallback);
        static MidiTextCallback sTextCallback = new MidiTextCallback(_TextCallback);

        [MonoPInvokeCallback(typeof(MidiMessageCallback))]
        static void _MessageCallback(int trackIndex, int tick, uint status, uint data1, uint data2, IntPtr obj)
        {
            GCHandle handle = (GCHandle)obj;
            Daldalin.Audio.MidiPlayCursorInterface iface = handle.Target as Daldalin.Audio.MidiPlayCursorInterface;
            // Exceptions are logged here rather than thrown back into the native caller.
            try
            {
                iface.OnMidiMessage(trackIndex, tick, status, data1, data2);
            }
            catch (Exception ex)
            {
                Debug.LogException(ex);
            }
        }

        [MonoPInvokeCallback(typeof(MidiTextCallback))]
        static void _TextCallback(int trackIndex, int tick, string text, uint type, IntPtr obj)
        {
            GCHandle handle = (GCHandle)obj;
            Daldalin.Audio.MidiPlayCursorInterface iface = handle.Target as Daldalin.Audio.MidiPlayCursorInterface;
            try
            {
                iface.OnText(trackIndex, tick, text, type);
            }
            catch (Exception ex)
            {
                Debug.LogException(ex);
            }
        }

        ~DaldalinMidiPlayCursor()
        {
            mHandle.Free();
        }

        private GCHandle mHandle;
    }
}
