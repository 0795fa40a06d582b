/*
 * Wraps a native MIDI music generator. The MusicGenerator base receives the pointer returned by
 * CSharp_MidiMusicGeneratorUpcast, while this class keeps the pointer it was given.
 */
namespace Daldalin.Audio {

using System;
using System.Runtime.InteropServices;

public class MidiMusicGenerator : MusicGenerator {
  private HandleRef swigCPtr;

  internal MidiMusicGenerator(IntPtr cPtr, bool cMemoryOwn) : base(DaldalinAudioPluginPINVOKE.CSharp_MidiMusicGeneratorUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(MidiMusicGenerator obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~MidiMusicGenerator() {
    Dispose();
  }

  /// <summary>
  /// Clears the inherited swigCMemOwn before its own delete, so base.Dispose, which runs last, sees
  /// ownership already given up.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        DaldalinAudioPluginPINVOKE.CSharp_delete_MidiMusicGenerator(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

}

}
